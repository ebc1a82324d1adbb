/*
 * Maps the five model types to database tables through an Entity Framework DbContext and creates
 * the database with seed data when it does not exist. Table names follow the class names because
 * pluralization is turned off. The custom initializer is registered only when the context is built
 * outside an ASP.NET request.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Web;

namespace SL5_BOARD.Web.Model
{
    public class SL5_BOARD_DBCONTEXT : DbContext
    {
        /// <summary>
        /// EF uses a connection string named SL5_BOARD if one exists. Otherwise it takes the name
        /// as the database name.
        /// </summary>
        public SL5_BOARD_DBCONTEXT()
            : base("SL5_BOARD")
        {
            // The custom initializer, and with it the seed, is registered only when no HttpContext
            // exists. A context first created inside a web request keeps the default initializer.
            if (HttpContext.Current == null) Database.SetInitializer(new SL5_BOARD_DBCONTEXTInitializer());
        }
        public DbSet<MST_MEMBER> MST_MEMBERS { get; set; }
        public DbSet<BOARD_MAIN> BOARD_MAINS { get; set; }
        public DbSet<BOARD_LIST> BOARD_LISTS { get; set; }
        public DbSet<BOARD_REPLY> BOARD_REPLYS { get; set; }
        public DbSet<BOARD_ATTACH> BOARD_ATTACHS { get; set; }


        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Without this, EF would pluralize the table names instead of using the class names,
            // such as BOARD_LIST.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
        }
    }


    public class SL5_BOARD_DBCONTEXTInitializer : CreateDatabaseIfNotExists<SL5_BOARD_DBCONTEXT> 
    {
        /// <summary>
        /// This runs only when the initializer creates a new database. It saves the administrator
        /// first, in its own SaveChanges, and then the sample board.
        /// </summary>
        protected override void Seed(SL5_BOARD_DBCONTEXT context)
        {
            // DB 생성 후 기본 데이터 입력
            // The administrator's password is the AdminPassword setting of Web.config.
            MST_MEMBER admin = new MST_MEMBER() { EMAIL = "admin@localhost", PASSWORD = ConfigurationManager.AppSettings["AdminPassword"], MEMBER_NAME = "관리자", NICK_NAME = "관리자", DESCRIPTION = "사이트 관리하는 슈퍼 유저", MEMBER_SCORE = 1000, MEMBER_GRADE = "Z", STATUS = 1, REG_DT = DateTime.Now, REG_IDX = 1 };
            context.MST_MEMBERS.Add(admin);

            context.SaveChanges();

            BOARD_MAIN bmain_sample = new BOARD_MAIN() { BOARD_NAME = "Demo MainPage", BOARD_DESC = "Demo Main 페이지 입니다.", BOARD_TYPE = "NOR", MEMBER_CHECK = false, BOARD_STATE = "02", BOARD_ORDER = 1, REG_DT = DateTime.Now, REG_IDX = 1 };
            context.BOARD_MAINS.Add(bmain_sample);

            context.SaveChanges();
        }
    }
}
