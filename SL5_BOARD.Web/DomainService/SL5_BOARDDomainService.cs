using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel.DomainServices.EntityFramework;
using System.ServiceModel.DomainServices.Hosting;
using System.ServiceModel.DomainServices.Server;
using System.Data.Entity;
using SL5_BOARD.Web.Model;


namespace SL5_BOARD.Web.DomainService
{
    [EnableClientAccess()]
    public class SL5_BOARDDomainService : DbDomainService<SL5_BOARD_DBCONTEXT>
    {

        #region ## LIST ====================================================================================================


        /// <summary>
        /// 전체 게시판 목록 불러오기
        /// </summary> 
        public IQueryable<SL5_BOARD.Web.Model.BOARD_MAIN> GetBoardMain()
        {
            var boardmainList = 
                from boardmain in this.DbContext.BOARD_MAINS
                orderby boardmain.BOARD_ORDER
                select boardmain;
            return boardmainList;
        }

        /// <summary>
        /// 전체 게시판 목록 불러오기 (게시물 목록 포함)
        /// </summary> 
        public IQueryable<SL5_BOARD.Web.Model.BOARD_MAIN> GetBoardMainByIncludeBoardList()
        {
            var boardmainList = this.DbContext.BOARD_MAINS.Include("BoardLists");
            return boardmainList;
        }

        /// <summary>
        /// 게시판 등록
        /// </summary> 
        public void InsertBoardMain(SL5_BOARD.Web.Model.BOARD_MAIN entity)
        {
            if ((this.DbContext.Entry(entity).State != EntityState.Detached))
            {
                // set EntityState to Added so if an equivalent entity exists in the object context it will be overwritten and if it does not exist then it will be added.
                this.DbContext.Entry(entity).State = EntityState.Added;
            }
            else
            {
                this.DbContext.BOARD_MAINS.Add(entity);
            }
        }

        /// <summary>
        /// 게시판 수정
        /// </summary> 
        public void UpdateBoardMain(SL5_BOARD.Web.Model.BOARD_MAIN entity)
        {
            this.DbContext.BOARD_MAINS.AttachAsModified(entity, this.ChangeSet.GetOriginal(entity), this.DbContext);
        }

        public void DeleteBoardMain(SL5_BOARD.Web.Model.BOARD_MAIN entity)
        {
            if ((this.DbContext.Entry(entity).State != EntityState.Deleted))
            {
                // set EntityState to Deleted so if an equivalent entity exists in the object context it will be removed and if it does not exist then it will be attached and then removed.
                this.DbContext.Entry(entity).State = EntityState.Deleted;
            }
            else
            {
                this.DbContext.BOARD_MAINS.Attach(entity);
                this.DbContext.BOARD_MAINS.Remove(entity);
            }
        }

        /// <summary>
        /// 전체 게시물 목록 불러오기
        /// </summary> 
        public IQueryable<SL5_BOARD.Web.Model.BOARD_LIST> GetBoardList()
        {
            return this.DbContext.BOARD_LISTS.OrderByDescending(p => p.BOARD_LIST_IDX);
        }

        /// <summary>
        /// 게시물 검색
        /// </summary> 
        public IQueryable<SL5_BOARD.Web.Model.BOARD_LIST> GetBoardListByCondition(string condition)
        {
            var BoardList = this.DbContext.BOARD_LISTS
                .Where(list => list.LIST_CONTENT.Contains(condition) || list.LIST_TITLE.Contains(condition))
                .OrderByDescending(list => list.BOARD_LIST_IDX);

            return BoardList;
        }

        /// <summary>
        /// 게시판 별 게시물 목록 불러오기
        /// </summary> 
        public IQueryable<SL5_BOARD.Web.Model.BOARD_LIST> GetBoardListByBoardMain(int BoardMainIDX, string condition)
        {
            var BoardList = this.DbContext.BOARD_LISTS
                .Where(list => list.BOARD_MAIN_IDX == BoardMainIDX && (list.LIST_CONTENT.Contains(condition) || list.LIST_TITLE.Contains(condition) || condition.Length == 0))
                .OrderByDescending(list => list.BOARD_LIST_IDX);

            return BoardList;
        }

        /// <summary>
        /// 게시물 등록
        /// </summary>  
        public void InsertBoardList(SL5_BOARD.Web.Model.BOARD_LIST entity)
        {
            if ((this.DbContext.Entry(entity).State != EntityState.Detached))
            {
                // set EntityState to Added so if an equivalent entity exists in the object context it will be overwritten and if it does not exist then it will be added.
                this.DbContext.Entry(entity).State = EntityState.Added;
            }
            else
            {
                this.DbContext.BOARD_LISTS.Add(entity);
            }
        }

        /// <summary>
        /// 게시물 수정
        /// </summary> 
        public void UpdateBoardList(SL5_BOARD.Web.Model.BOARD_LIST entity)
        {
            this.DbContext.BOARD_LISTS.AttachAsModified(entity, this.ChangeSet.GetOriginal(entity), this.DbContext);
        }

        /// <summary>
        /// 게시물 삭제
        /// </summary> 
        public void DeleteBoardList(SL5_BOARD.Web.Model.BOARD_LIST entity)
        {

            if ((this.DbContext.Entry(entity).State != EntityState.Deleted))
            {
                // set EntityState to Deleted so if an equivalent entity exists in the object context it will be removed and if it does not exist then it will be attached and then removed.
                this.DbContext.Entry(entity).State = EntityState.Deleted;
            }
            else
            {
                this.DbContext.BOARD_LISTS.Attach(entity);
                this.DbContext.BOARD_LISTS.Remove(entity);
            }
        }
        #endregion


        #region ## REPLY ====================================================================================================

        /// <summary>
        /// 전체 덧글 목록 불러오기
        /// </summary> 
        public IQueryable<SL5_BOARD.Web.Model.BOARD_REPLY> GetBoardReply()
        {
            return this.DbContext.BOARD_REPLYS;
        }

        /// <summary>
        /// 특정 게시물 덧글 목록 불러오기
        /// </summary>  
        public IQueryable<SL5_BOARD.Web.Model.BOARD_REPLY> GetBoardReplyByBoardList(int BoardListIDX)
        {
            var BoardReplyList = this.DbContext.BOARD_REPLYS
                .Where(p => p.BOARD_LIST_IDX == BoardListIDX)
                .OrderByDescending(p => p.BOARD_REPLY_IDX);

            return BoardReplyList;
        }

 
        /// <summary>
        /// 덧글 달기
        /// </summary>  
        public void InsertBoardReply(SL5_BOARD.Web.Model.BOARD_REPLY entity)
        {
            if ((this.DbContext.Entry(entity).State != EntityState.Detached))
            {
                // set EntityState to Added so if an equivalent entity exists in the object context it will be overwritten and if it does not exist then it will be added.
                this.DbContext.Entry(entity).State = EntityState.Added;
            }
            else
            {
                this.DbContext.BOARD_REPLYS.Add(entity);
            }
        }

        /// <summary>
        /// 덧글 수정
        /// </summary> 
        public void UpdateBoardReply(SL5_BOARD.Web.Model.BOARD_REPLY entity)
        {
            this.DbContext.BOARD_REPLYS.AttachAsModified(entity, this.ChangeSet.GetOriginal(entity), this.DbContext);
        }

        /// <summary>
        /// 덧글 삭제
        /// </summary> 
        public void DeleteBoardReply(SL5_BOARD.Web.Model.BOARD_REPLY entity)
        {
            if ((this.DbContext.Entry(entity).State != EntityState.Deleted))
            {
                // set EntityState to Deleted so if an equivalent entity exists in the object context it will be removed and if it does not exist then it will be attached and then removed.
                this.DbContext.Entry(entity).State = EntityState.Deleted;
            }
            else
            {
                this.DbContext.BOARD_REPLYS.Attach(entity);
                this.DbContext.BOARD_REPLYS.Remove(entity);
            }
        }
        #endregion


        #region ## ATTACH ====================================================================================================


        /// <summary>
        /// 첨부파일 목록 불러오기
        /// </summary> 
        public IQueryable<SL5_BOARD.Web.Model.BOARD_ATTACH> GetBoardAttach()
        {
            return this.DbContext.BOARD_ATTACHS;
        }

        /// <summary>
        /// 특정 게시물의 첨부파일 목록 불러오기
        /// </summary>  
        public IQueryable<SL5_BOARD.Web.Model.BOARD_ATTACH> GetBoardAttachByBoardList(int BoardListIDX)
        {
            var BoardAttachList = this.DbContext.BOARD_ATTACHS
                .Where(p => p.BOARD_LIST_IDX == BoardListIDX)
                .OrderByDescending(p => p.BOARD_ATTACH_IDX);

            return BoardAttachList;
        }

        /// <summary>
        /// 첨부파일 등록
        /// </summary>  
        public void InsertBoardAttach(SL5_BOARD.Web.Model.BOARD_ATTACH entity)
        {
            if ((this.DbContext.Entry(entity).State != EntityState.Detached))
            {
                // set EntityState to Added so if an equivalent entity exists in the object context it will be overwritten and if it does not exist then it will be added.
                this.DbContext.Entry(entity).State = EntityState.Added;
            }
            else
            {
                this.DbContext.BOARD_ATTACHS.Add(entity);
            }
        }

        /// <summary>
        /// 첨부파일 수정
        /// </summary> 
        public void UpdateBoardAttach(SL5_BOARD.Web.Model.BOARD_ATTACH entity)
        {
            this.DbContext.BOARD_ATTACHS.AttachAsModified(entity, this.ChangeSet.GetOriginal(entity), this.DbContext);
        }

        /// <summary>
        /// 첨부파일 삭제
        /// </summary> 
        public void DeleteBoardAttach(SL5_BOARD.Web.Model.BOARD_ATTACH entity)
        {
            if ((this.DbContext.Entry(entity).State != EntityState.Deleted))
            {
                // set EntityState to Deleted so if an equivalent entity exists in the object context it will be removed and if it does not exist then it will be attached and then removed.
                this.DbContext.Entry(entity).State = EntityState.Deleted;
            }
            else
            {
                this.DbContext.BOARD_ATTACHS.Attach(entity);
                this.DbContext.BOARD_ATTACHS.Remove(entity);
            }
        }
        #endregion


        #region ## MST_MEMBER ====================================================================================================

        /// <summary>
        /// 회원 목록 불러오기
        /// </summary> 
        public IQueryable<SL5_BOARD.Web.Model.MST_MEMBER> GetMstMember()
        {
            return this.DbContext.MST_MEMBERS;
        }


        /// <summary>
        /// 로그인을 위한 회원 목록 불러오기
        /// </summary>  
        [Query(HasSideEffects = true)]
        public IQueryable<SL5_BOARD.Web.Model.MST_MEMBER> GetMstMemberByLogin(string Email, string Password)
        {
            var mstMemberByLogin = this.DbContext.MST_MEMBERS
                .Where(m => m.EMAIL == Email && m.PASSWORD == Password);

            return mstMemberByLogin;
        }

        /// <summary>
        /// 회원 검색
        /// </summary>  
        public IQueryable<SL5_BOARD.Web.Model.MST_MEMBER> GetMstMemberByCondition(string Condition)
        {
            var mstMember = this.DbContext.MST_MEMBERS
                .Where(m => m.MEMBER_NAME.Contains(Condition) || m.EMAIL.Contains(Condition) || m.NICK_NAME.Contains(Condition));

            return mstMember;
        }

        /// <summary>
        /// 이메일 중복 확인
        /// </summary>  
        public bool GetMstMemberByIsDuplicationEmail(string eMail)
        {
            return this.DbContext.MST_MEMBERS.Any(m => m.EMAIL == eMail);
        }
        /// <summary>
        /// 관리자가 회원 등록
        /// </summary>  
        public void InsertMstMember(SL5_BOARD.Web.Model.MST_MEMBER entity)
        {
            if ((this.DbContext.Entry(entity).State != EntityState.Detached))
            {
                // set EntityState to Added so if an equivalent entity exists in the object context it will be overwritten and if it does not exist then it will be added.
                this.DbContext.Entry(entity).State = EntityState.Added;
            }
            else
            {
                this.DbContext.MST_MEMBERS.Add(entity);
            }
        }

        /// <summary>
        /// 회원정보 수정
        /// </summary> 
        public void UpdateMstMember(SL5_BOARD.Web.Model.MST_MEMBER entity)
        {
            this.DbContext.MST_MEMBERS.AttachAsModified(entity, this.ChangeSet.GetOriginal(entity), this.DbContext);
        }
        #endregion

        /// <summary>
        /// 회원 삭제
        /// </summary> 
        public void DeleteMstMember(SL5_BOARD.Web.Model.MST_MEMBER entity)
        {
            if ((this.DbContext.Entry(entity).State != EntityState.Deleted))
            {
                // set EntityState to Deleted so if an equivalent entity exists in the object context it will be removed and if it does not exist then it will be attached and then removed.
                this.DbContext.Entry(entity).State = EntityState.Deleted;
            }
            else
            {
                this.DbContext.MST_MEMBERS.Attach(entity);
                this.DbContext.MST_MEMBERS.Remove(entity);
            }
        }
    }
}
