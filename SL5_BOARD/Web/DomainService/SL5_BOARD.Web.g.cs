namespace SL5_BOARD.Web.DomainService {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.Web;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// The 'SL5_BOARDDomainContext' DomainContext.
    /// </summary>
    public sealed class SL5_BOARDDomainContext : DomainContext {
        
        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the 'SL5_BOARDDomainContext' class.
        /// </summary>
        public SL5_BOARDDomainContext() : 
                this(new WebDomainClient<ISL5_BOARDDomainServiceContract>(new Uri("SL5_BOARD-Web-DomainService-SL5_BOARDDomainService.svc", UriKind.Relative))) {
        }
        
        /// <summary>
        /// Initializes a new instance of the 'SL5_BOARDDomainContext' class
        /// with the specified 'serviceUri'.
        /// </summary>
        public SL5_BOARDDomainContext(Uri serviceUri) : 
                this(new WebDomainClient<ISL5_BOARDDomainServiceContract>(serviceUri)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the 'SL5_BOARDDomainContext' class
        /// with the specified 'domainClient'.
        /// </summary>
        public SL5_BOARDDomainContext(System.ServiceModel.DomainServices.Client.DomainClient domainClient) : 
                base(domainClient) {
        }
        #endregion
        
        #region Entity Set Properties
        
        /// <summary>
        /// Gets the set of BOARD_ATTACH entities that can be queried using the
        /// current DomainContext object.
        /// </summary>
        public EntitySet<SL5_BOARD.Web.Model.BOARD_ATTACH> BOARD_ATTACHes {
            get {
                return this.EntityContainer.GetEntitySet<SL5_BOARD.Web.Model.BOARD_ATTACH>();
            }
        }
        
        /// <summary>
        /// Gets the set of BOARD_LIST entities that can be queried using the
        /// current DomainContext object.
        /// </summary>
        public EntitySet<SL5_BOARD.Web.Model.BOARD_LIST> BOARD_LISTs {
            get {
                return this.EntityContainer.GetEntitySet<SL5_BOARD.Web.Model.BOARD_LIST>();
            }
        }
        
        /// <summary>
        /// Gets the set of BOARD_MAIN entities that can be queried using the
        /// current DomainContext object.
        /// </summary>
        public EntitySet<SL5_BOARD.Web.Model.BOARD_MAIN> BOARD_MAINs {
            get {
                return this.EntityContainer.GetEntitySet<SL5_BOARD.Web.Model.BOARD_MAIN>();
            }
        }
        
        /// <summary>
        /// Gets the set of BOARD_REPLY entities that can be queried using the
        /// current DomainContext object.
        /// </summary>
        public EntitySet<SL5_BOARD.Web.Model.BOARD_REPLY> BOARD_REPLies {
            get {
                return this.EntityContainer.GetEntitySet<SL5_BOARD.Web.Model.BOARD_REPLY>();
            }
        }
        
        /// <summary>
        /// Gets the set of MST_MEMBER entities that can be queried using the
        /// current DomainContext object.
        /// </summary>
        public EntitySet<SL5_BOARD.Web.Model.MST_MEMBER> MST_MEMBERs {
            get {
                return this.EntityContainer.GetEntitySet<SL5_BOARD.Web.Model.MST_MEMBER>();
            }
        }
        #endregion
        
        #region Invoke Operations
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetBoardAttachQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.BOARD_ATTACH> GetBoardAttachQuery() {
            this.ValidateMethod("GetBoardAttachQuery", null);
            return base.CreateQuery<SL5_BOARD.Web.Model.BOARD_ATTACH>("GetBoardAttach", null, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetBoardAttachByBoardListQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.BOARD_ATTACH> GetBoardAttachByBoardListQuery(int BoardListIDX) {
            System.Collections.Generic.Dictionary<string, object> inputParameters = new System.Collections.Generic.Dictionary<string, object>();
            inputParameters.Add("BoardListIDX", BoardListIDX);
            this.ValidateMethod("GetBoardAttachByBoardListQuery", inputParameters);
            return base.CreateQuery<SL5_BOARD.Web.Model.BOARD_ATTACH>("GetBoardAttachByBoardList", inputParameters, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified 'GetBoardListQuery'
        /// query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.BOARD_LIST> GetBoardListQuery() {
            this.ValidateMethod("GetBoardListQuery", null);
            return base.CreateQuery<SL5_BOARD.Web.Model.BOARD_LIST>("GetBoardList", null, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetBoardListByBoardMainQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.BOARD_LIST> GetBoardListByBoardMainQuery(int BoardMainIDX, string condition) {
            System.Collections.Generic.Dictionary<string, object> inputParameters = new System.Collections.Generic.Dictionary<string, object>();
            inputParameters.Add("BoardMainIDX", BoardMainIDX);
            inputParameters.Add("condition", condition);
            this.ValidateMethod("GetBoardListByBoardMainQuery", inputParameters);
            return base.CreateQuery<SL5_BOARD.Web.Model.BOARD_LIST>("GetBoardListByBoardMain", inputParameters, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetBoardListByConditionQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.BOARD_LIST> GetBoardListByConditionQuery(string condition) {
            System.Collections.Generic.Dictionary<string, object> inputParameters = new System.Collections.Generic.Dictionary<string, object>();
            inputParameters.Add("condition", condition);
            this.ValidateMethod("GetBoardListByConditionQuery", inputParameters);
            return base.CreateQuery<SL5_BOARD.Web.Model.BOARD_LIST>("GetBoardListByCondition", inputParameters, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetBoardMainQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.BOARD_MAIN> GetBoardMainQuery() {
            this.ValidateMethod("GetBoardMainQuery", null);
            return base.CreateQuery<SL5_BOARD.Web.Model.BOARD_MAIN>("GetBoardMain", null, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetBoardMainByIncludeBoardListQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.BOARD_MAIN> GetBoardMainByIncludeBoardListQuery() {
            this.ValidateMethod("GetBoardMainByIncludeBoardListQuery", null);
            return base.CreateQuery<SL5_BOARD.Web.Model.BOARD_MAIN>("GetBoardMainByIncludeBoardList", null, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetBoardReplyQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.BOARD_REPLY> GetBoardReplyQuery() {
            this.ValidateMethod("GetBoardReplyQuery", null);
            return base.CreateQuery<SL5_BOARD.Web.Model.BOARD_REPLY>("GetBoardReply", null, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetBoardReplyByBoardListQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.BOARD_REPLY> GetBoardReplyByBoardListQuery(int BoardListIDX) {
            System.Collections.Generic.Dictionary<string, object> inputParameters = new System.Collections.Generic.Dictionary<string, object>();
            inputParameters.Add("BoardListIDX", BoardListIDX);
            this.ValidateMethod("GetBoardReplyByBoardListQuery", inputParameters);
            return base.CreateQuery<SL5_BOARD.Web.Model.BOARD_REPLY>("GetBoardReplyByBoardList", inputParameters, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetMstMemberQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.MST_MEMBER> GetMstMemberQuery() {
            this.ValidateMethod("GetMstMemberQuery", null);
            return base.CreateQuery<SL5_BOARD.Web.Model.MST_MEMBER>("GetMstMember", null, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetMstMemberByConditionQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.MST_MEMBER> GetMstMemberByConditionQuery(string Condition) {
            System.Collections.Generic.Dictionary<string, object> inputParameters = new System.Collections.Generic.Dictionary<string, object>();
            inputParameters.Add("Condition", Condition);
            this.ValidateMethod("GetMstMemberByConditionQuery", inputParameters);
            return base.CreateQuery<SL5_BOARD.Web.Model.MST_MEMBER>("GetMstMemberByCondition", inputParameters, false, true);
        }
        
        /// <summary>
        /// Creates a new Query operation using the specified
        /// 'GetMstMemberByLoginQuery' query.
        /// </summary>
        public EntityQuery<SL5_BOARD.Web.Model.MST_MEMBER> GetMstMemberByLoginQuery(string Email, string Password) {
            System.Collections.Generic.Dictionary<string, object> inputParameters = new System.Collections.Generic.Dictionary<string, object>();
            inputParameters.Add("Email", Email);
            inputParameters.Add("Password", Password);
            this.ValidateMethod("GetMstMemberByLoginQuery", inputParameters);
            return base.CreateQuery<SL5_BOARD.Web.Model.MST_MEMBER>("GetMstMemberByLogin", inputParameters, true, true);
        }
        
        /// <summary>
        /// Invokes the 'GetMstMemberByIsDuplicationEmail' operation.
        /// </summary>
        /// <param name="eMail">
        /// The value for the 'eMail' parameter of the 'GetMstMemberByIsDuplicationEmail' operation.
        /// </param>
        /// <param name="callback">
        /// An optional callback to invoke when the operation has completed.
        /// </param>
        /// <param name="userState">
        /// An optional user-defined object to pass to the callback.
        /// </param>
        /// <returns>An operation handle used to manage the asynchronous operation.</returns>
        public InvokeOperation<bool> GetMstMemberByIsDuplicationEmail(string eMail, Action<InvokeOperation<bool>> callback, object userState) {
            System.Collections.Generic.Dictionary<string, object> inputParameters = new System.Collections.Generic.Dictionary<string, object>();
            inputParameters.Add("eMail", eMail);
            this.ValidateMethod("GetMstMemberByIsDuplicationEmail", inputParameters);
            return this.InvokeOperation<bool>("GetMstMemberByIsDuplicationEmail", typeof(bool), inputParameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the 'GetMstMemberByIsDuplicationEmail' operation.
        /// </summary>
        /// <param name="eMail">
        /// The value for the 'eMail' parameter of the 'GetMstMemberByIsDuplicationEmail' operation.
        /// </param>
        /// <returns>An operation handle used to manage the asynchronous operation.</returns>
        public InvokeOperation<bool> GetMstMemberByIsDuplicationEmail(string eMail) {
            System.Collections.Generic.Dictionary<string, object> inputParameters = new System.Collections.Generic.Dictionary<string, object>();
            inputParameters.Add("eMail", eMail);
            this.ValidateMethod("GetMstMemberByIsDuplicationEmail", inputParameters);
            return ((InvokeOperation<bool>)(this.InvokeOperation("GetMstMemberByIsDuplicationEmail", typeof(bool), inputParameters, true, null, null)));
        }
        #endregion
        
        #region Model/Metadata Types
        
        /// <summary>
        /// Creates a new EntityContainer for this DomainContext's EntitySets.
        /// </summary>
        /// <returns>A new container instance.</returns>
        protected override EntityContainer CreateEntityContainer() {
            return new SL5_BOARDDomainContextEntityContainer();
        }
        
        /// <summary>
        /// Internal sealed subclass that creates the entity sets of the
        /// 'SL5_BOARDDomainContext' DomainContext subclass.
        /// </summary>
        internal sealed class SL5_BOARDDomainContextEntityContainer : EntityContainer {
            
            /// <summary>
            /// Initializes a new instance of the
            /// 'SL5_BOARDDomainContextEntityContainer' class.
            /// </summary>
            public SL5_BOARDDomainContextEntityContainer() {
                this.CreateEntitySet<SL5_BOARD.Web.Model.BOARD_ATTACH>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                this.CreateEntitySet<SL5_BOARD.Web.Model.BOARD_LIST>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                this.CreateEntitySet<SL5_BOARD.Web.Model.BOARD_MAIN>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                this.CreateEntitySet<SL5_BOARD.Web.Model.BOARD_REPLY>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
                this.CreateEntitySet<SL5_BOARD.Web.Model.MST_MEMBER>(EntitySetOperations.Add | EntitySetOperations.Edit | EntitySetOperations.Remove);
            }
        }
        #endregion
        
        [ServiceContract()]
        public interface ISL5_BOARDDomainServiceContract {
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'GetBoardAttach'
            /// operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardAttachDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardAttach", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetBoardAttachResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetBoardAttach(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'GetBoardAttach'
            /// operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetBoardAttach'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.BOARD_ATTACH> EndGetBoardAttach(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the
            /// 'GetBoardAttachByBoardList' operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardAttachByBoardListDomainServiceFaul" +
                "t", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardAttachByBoardList", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetBoardAttachByBoardListResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetBoardAttachByBoardList(int BoardListIDX, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the
            /// 'GetBoardAttachByBoardList' operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetBoardAttachByBoardList'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.BOARD_ATTACH> EndGetBoardAttachByBoardList(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'GetBoardList' operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardListDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardList", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetBoardListResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetBoardList(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'GetBoardList' operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetBoardList'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.BOARD_LIST> EndGetBoardList(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'GetBoardListByBoardMain'
            /// operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardListByBoardMainDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardListByBoardMain", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetBoardListByBoardMainResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetBoardListByBoardMain(int BoardMainIDX, string condition, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'GetBoardListByBoardMain'
            /// operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetBoardListByBoardMain'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.BOARD_LIST> EndGetBoardListByBoardMain(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'GetBoardListByCondition'
            /// operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardListByConditionDomainServiceFault" +
                "", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardListByCondition", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetBoardListByConditionResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetBoardListByCondition(string condition, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'GetBoardListByCondition'
            /// operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetBoardListByCondition'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.BOARD_LIST> EndGetBoardListByCondition(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'GetBoardMain' operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardMainDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardMain", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetBoardMainResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetBoardMain(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'GetBoardMain' operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetBoardMain'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.BOARD_MAIN> EndGetBoardMain(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the
            /// 'GetBoardMainByIncludeBoardList' operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardMainByIncludeBoardListDomainServic" +
                "eFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardMainByIncludeBoardList", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetBoardMainByIncludeBoardListResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetBoardMainByIncludeBoardList(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the
            /// 'GetBoardMainByIncludeBoardList' operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetBoardMainByIncludeBoardList'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.BOARD_MAIN> EndGetBoardMainByIncludeBoardList(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'GetBoardReply' operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardReplyDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardReply", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetBoardReplyResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetBoardReply(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'GetBoardReply' operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetBoardReply'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.BOARD_REPLY> EndGetBoardReply(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'GetBoardReplyByBoardList'
            /// operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardReplyByBoardListDomainServiceFa" +
                "ult", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetBoardReplyByBoardList", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetBoardReplyByBoardListResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetBoardReplyByBoardList(int BoardListIDX, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'GetBoardReplyByBoardList'
            /// operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetBoardReplyByBoardList'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.BOARD_REPLY> EndGetBoardReplyByBoardList(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'GetMstMember' operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetMstMember", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetMstMember(System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'GetMstMember' operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetMstMember'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.MST_MEMBER> EndGetMstMember(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'GetMstMemberByCondition'
            /// operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberByConditionDomainServiceFault" +
                "", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberByCondition", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberByConditionResponse")]
            [WebGet()]
            System.IAsyncResult BeginGetMstMemberByCondition(string Condition, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'GetMstMemberByCondition'
            /// operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetMstMemberByCondition'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.MST_MEMBER> EndGetMstMemberByCondition(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the
            /// 'GetMstMemberByIsDuplicationEmail' operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the operation has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the operation.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberByIsDuplicationEmailDomainS" +
                "erviceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberByIsDuplicationEmail", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberByIsDuplicationEmailResponse")]
            System.IAsyncResult BeginGetMstMemberByIsDuplicationEmail(string eMail, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the
            /// 'GetMstMemberByIsDuplicationEmail' operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetMstMemberByIsDuplicationEmail'
            /// </param>
            /// <returns>The value returned by the operation.</returns>
            bool EndGetMstMemberByIsDuplicationEmail(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'GetMstMemberByLogin'
            /// operation.
            /// </summary>
            /// <param name="callback">
            /// An optional callback to invoke when the query has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the query.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberByLoginDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberByLogin", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/GetMstMemberByLoginResponse")]
            System.IAsyncResult BeginGetMstMemberByLogin(string Email, string Password, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'GetMstMemberByLogin'
            /// operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginGetMstMemberByLogin'
            /// </param>
            /// <returns>A QueryResult containing the query results.</returns>
            System.ServiceModel.DomainServices.Client.QueryResult<SL5_BOARD.Web.Model.MST_MEMBER> EndGetMstMemberByLogin(System.IAsyncResult result);
            
            /// <summary>
            /// Begins an asynchronous invocation of the 'SubmitChanges'
            /// operation.
            /// </summary>
            /// <param name="changeSet">
            /// The set of modified entities to submit.
            /// </param>
            /// <param name="callback">
            /// An optional callback to invoke when the submit has completed.
            /// </param>
            /// <param name="asyncState">
            /// An optional user-defined object to pass to the callback.
            /// </param>
            /// <returns>An IAsyncResult to be used to complete the submit operation.</returns>
            [FaultContract(typeof(System.ServiceModel.DomainServices.Client.DomainServiceFault), Action="http://tempuri.org/SL5_BOARDDomainService/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            [OperationContract(AsyncPattern=true, Action="http://tempuri.org/SL5_BOARDDomainService/SubmitChanges", ReplyAction="http://tempuri.org/SL5_BOARDDomainService/SubmitChangesResponse")]
            System.IAsyncResult BeginSubmitChanges(System.Collections.Generic.IEnumerable<System.ServiceModel.DomainServices.Client.ChangeSetEntry> changeSet, System.AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Ends an asynchronous invocation of the 'SubmitChanges' operation.
            /// </summary>
            /// <param name="result">
            /// The result returned from 'BeginSubmitChanges'
            /// </param>
            /// <returns>
            /// A collection of ChangeSetEntry instances representing the
            /// entities written during the operation, including any which were
            /// modified on the server.
            /// </returns>
            System.Collections.Generic.IEnumerable<System.ServiceModel.DomainServices.Client.ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
    }
}
namespace SL5_BOARD.Web.Model {
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.ServiceModel.DomainServices.Client;
    
    /// <summary>
    /// 'BOARD_ATTACH' Entity.
    /// </summary>
    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/SL5_BOARD.Web.Model")]
    public sealed class BOARD_ATTACH : Entity {
        
        private int _board_attach_idx;
        
        private int _board_list_idx;
        
        private EntityRef<BOARD_LIST> _boardList;
        
        private string _file_ext;
        
        private string _file_name;
        
        private int _file_size;
        
        private System.DateTime _reg_dt;
        
        private int _reg_idx;
        
        private System.Nullable<System.DateTime> _upt_dt;
        
        private System.Nullable<int> _upt_idx;
        
        #region Primitive Properties
        
        /// <summary>
        /// Gets or sets the 'BOARD_ATTACH_IDX' value.
        /// </summary>
        [DataMember()]
        [Editable(false, AllowInitialValue=true)]
        [Key()]
        [RoundtripOriginal()]
        public int BOARD_ATTACH_IDX {
            get {
                return this._board_attach_idx;
            }
            set {
                if ((this._board_attach_idx != value)) {
                    this.ValidateProperty("BOARD_ATTACH_IDX", value);
                    this._board_attach_idx = value;
                    this.RaisePropertyChanged("BOARD_ATTACH_IDX");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'BOARD_LIST_IDX' value.
        /// </summary>
        [DataMember()]
        [RoundtripOriginal()]
        public int BOARD_LIST_IDX {
            get {
                return this._board_list_idx;
            }
            set {
                if ((this._board_list_idx != value)) {
                    this.RaiseDataMemberChanging("BOARD_LIST_IDX");
                    this.ValidateProperty("BOARD_LIST_IDX", value);
                    this._board_list_idx = value;
                    this.RaiseDataMemberChanged("BOARD_LIST_IDX");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FILE_EXT' value.
        /// </summary>
        [DataMember()]
        [StringLength(4000)]
        public string FILE_EXT {
            get {
                return this._file_ext;
            }
            set {
                if ((this._file_ext != value)) {
                    this.RaiseDataMemberChanging("FILE_EXT");
                    this.ValidateProperty("FILE_EXT", value);
                    this._file_ext = value;
                    this.RaiseDataMemberChanged("FILE_EXT");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FILE_NAME' value.
        /// </summary>
        [DataMember()]
        [StringLength(4000)]
        public string FILE_NAME {
            get {
                return this._file_name;
            }
            set {
                if ((this._file_name != value)) {
                    this.RaiseDataMemberChanging("FILE_NAME");
                    this.ValidateProperty("FILE_NAME", value);
                    this._file_name = value;
                    this.RaiseDataMemberChanged("FILE_NAME");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'FILE_SIZE' value.
        /// </summary>
        [DataMember()]
        public int FILE_SIZE {
            get {
                return this._file_size;
            }
            set {
                if ((this._file_size != value)) {
                    this.RaiseDataMemberChanging("FILE_SIZE");
                    this.ValidateProperty("FILE_SIZE", value);
                    this._file_size = value;
                    this.RaiseDataMemberChanged("FILE_SIZE");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'REG_DT' value.
        /// </summary>
        [DataMember()]
        public System.DateTime REG_DT {
            get {
                return this._reg_dt;
            }
            set {
                if ((this._reg_dt != value)) {
                    this.RaiseDataMemberChanging("REG_DT");
                    this.ValidateProperty("REG_DT", value);
                    this._reg_dt = value;
                    this.RaiseDataMemberChanged("REG_DT");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'REG_IDX' value.
        /// </summary>
        [DataMember()]
        public int REG_IDX {
            get {
                return this._reg_idx;
            }
            set {
                if ((this._reg_idx != value)) {
                    this.RaiseDataMemberChanging("REG_IDX");
                    this.ValidateProperty("REG_IDX", value);
                    this._reg_idx = value;
                    this.RaiseDataMemberChanged("REG_IDX");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'UPT_DT' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<System.DateTime> UPT_DT {
            get {
                return this._upt_dt;
            }
            set {
                if ((this._upt_dt != value)) {
                    this.RaiseDataMemberChanging("UPT_DT");
                    this.ValidateProperty("UPT_DT", value);
                    this._upt_dt = value;
                    this.RaiseDataMemberChanged("UPT_DT");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the 'UPT_IDX' value.
        /// </summary>
        [DataMember()]
        public System.Nullable<int> UPT_IDX {
            get {
                return this._upt_idx;
            }
            set {
                if ((this._upt_idx != value)) {
                    this.RaiseDataMemberChanging("UPT_IDX");
                    this.ValidateProperty("UPT_IDX", value);
                    this._upt_idx = value;
                    this.RaiseDataMemberChanged("UPT_IDX");
                }
            }
        }
        #endregion
        
        #region Association Properties
        
        /// <summary>
        /// Gets or sets the 'BoardList' association.
        /// </summary>
        [Association("BOARD_LIST_BOARD_ATTACH", "BOARD_LIST_IDX", "BOARD_LIST_IDX", IsForeignKey=true)]
        public BOARD_LIST BoardList {
            get {
                if ((this._boardList == null)) {
                    this._boardList = new EntityRef<BOARD_LIST>(this, "BoardList", this.FilterBoardList);
                }
                return this._boardList.Entity;
            }
            set {
                BOARD_LIST previousValue = this.BoardList;
                if ((previousValue != value)) {
                    this.ValidateProperty("BoardList", value);
                    if ((previousValue != null)) {
                        this._boardList.Entity = null;
                        previousValue.BoardAttachs.Remove(this);
                    }
                    if ((value != null)) {
                        this.BOARD_LIST_IDX = value.BOARD_LIST_IDX;
                    }
                    else {
                        this.BOARD_LIST_IDX = default(int);
                    }
                    this._boardList.Entity = value;
                    if ((value != null)) {
                        value.BoardAttachs.Add(this);
                    }
                    this.RaisePropertyChanged("BoardList");
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Default constructor; used in initial creation.
        /// </summary>
        public BOARD_ATTACH() {
        }
        
        /// <summary>
        /// Returns the property value that identifies the current instance of this
        /// BOARD_ATTACH type.
        /// </summary>
        /// <returns>An instance ID value.</returns>
        public override object GetIdentity() {
            return this._board_attach_idx;
        }
        
        /// <summary>
        /// Determines whether the specified 'BOARD_LIST' entity should be related to this
        /// 'BOARD_ATTACH' entity.
        /// </summary>
        /// <param name="entity">The 'BOARD_LIST' entity to evaluate.</param>
        /// <returns>
        /// True if the specified 'BOARD_LIST' entity should be related to this
        /// 'BOARD_ATTACH' entity; otherwise, false.
        /// </returns>
        private bool FilterBoardList(BOARD_LIST entity) {
            return (entity.BOARD_LIST_IDX == this.BOARD_LIST_IDX);
        }
    }
}
