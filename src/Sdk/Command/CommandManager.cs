/*
 * Exposes each backend request as a work command: every property getter wraps a delegate that
 * sends the typed request through the shared ApiHandler and returns one member of the typed
 * response. The handler is given once to the constructor and used by all commands, so it must be
 * set before any command runs. Every call goes out with the same fixed trailing arguments, and the
 * properties differ only in request type, response type and the member they return.
 */
using System.Collections.ObjectModel;
using HSUF.Wpf.Core.Sdk;
using HSUF.Wpf.Core.Threading;
using Model = CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Command
{
	public class CommandManager
	{
		/// <summary>
		/// Each read of this property builds a new WorkCommand, so two reads give distinct
		/// instances and nothing is cached between them.
		/// </summary>
		public IWorkCommand<Request.F360460_Request, Model.F360460_Info> F360460_Command
		{
			get
			{
				// The delegate only captures this; Execute runs when the command invokes the
				// delegate, not when the property is read, so apiHandle is read at that later
				// moment.
				return new WorkCommand<Request.F360460_Request, Model.F360460_Info>(delegate(Request.F360460_Request o)
				{
					// The request object is passed on unchanged and the response type argument
					// decides how the reply is read; the six trailing arguments are identical in
					// every command of this class.
					Response.F360460_Response response = this.apiHandle.Execute<Response.F360460_Response>(o, 10000U, -1, -1, -1, -1, 1);
					// Only this member of the response reaches the caller; everything else on the
					// response is dropped.
					return response.F360460_Info;
				});
			}
		}

		public IWorkCommand<Request.F360459_Request, Model.F360459_Info> F360459_Command
		{
			get
			{
				return new WorkCommand<Request.F360459_Request, Model.F360459_Info>(delegate(Request.F360459_Request o)
				{
					Response.F360459_Response response = this.apiHandle.Execute<Response.F360459_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.F360459_Info;
				});
			}
		}

		public IWorkCommand<Request.F360458_Request, Model.F360458_Info> F360458_Command
		{
			get
			{
				return new WorkCommand<Request.F360458_Request, Model.F360458_Info>(delegate(Request.F360458_Request o)
				{
					Response.F360458_Response response = this.apiHandle.Execute<Response.F360458_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.F360458_Info;
				});
			}
		}

		/// <summary>
		/// Returns a whole collection rather than one object; F360457_Command yields the same
		/// TmplDetail_Info element type from its own response.
		/// </summary>
		public IWorkCommand<Request.F360461_Request, ObservableCollection<Model.TmplDetail_Info>> F360461_Command
		{
			get
			{
				return new WorkCommand<Request.F360461_Request, ObservableCollection<Model.TmplDetail_Info>>(delegate(Request.F360461_Request o)
				{
					Response.F360461_Response response = this.apiHandle.Execute<Response.F360461_Response>(o, 10000U, -1, -1, -1, -1, 1);
					// The list is returned straight from the response with no copy made here, so
					// the caller gets exactly what the response holds, empty or not.
					return response.TmplDetail_InfoList;
				});
			}
		}

		public IWorkCommand<Request.F360452_Request, Model.F360452_Info> F360452_Command
		{
			get
			{
				return new WorkCommand<Request.F360452_Request, Model.F360452_Info>(delegate(Request.F360452_Request o)
				{
					Response.F360452_Response response = this.apiHandle.Execute<Response.F360452_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.F360452_Info;
				});
			}
		}

		public IWorkCommand<Request.F360451_Request, Model.F360451_Info> F360451_Command
		{
			get
			{
				return new WorkCommand<Request.F360451_Request, Model.F360451_Info>(delegate(Request.F360451_Request o)
				{
					Response.F360451_Response response = this.apiHandle.Execute<Response.F360451_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.F360451_Info;
				});
			}
		}

		public IWorkCommand<Request.F360450_Request, Model.F360450_Info> F360450_Command
		{
			get
			{
				return new WorkCommand<Request.F360450_Request, Model.F360450_Info>(delegate(Request.F360450_Request o)
				{
					Response.F360450_Response response = this.apiHandle.Execute<Response.F360450_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.F360450_Info;
				});
			}
		}

		/// <summary>
		/// Like the other list commands, this one returns the response's F360453_InfoList as is.
		/// </summary>
		public IWorkCommand<Request.F360453_Request, ObservableCollection<Model.F360453_Info>> F360453_Command
		{
			get
			{
				return new WorkCommand<Request.F360453_Request, ObservableCollection<Model.F360453_Info>>(delegate(Request.F360453_Request o)
				{
					Response.F360453_Response response = this.apiHandle.Execute<Response.F360453_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.F360453_InfoList;
				});
			}
		}

		public IWorkCommand<Request.F360456_Request, Model.F360456_Info> F360456_Command
		{
			get
			{
				return new WorkCommand<Request.F360456_Request, Model.F360456_Info>(delegate(Request.F360456_Request o)
				{
					Response.F360456_Response response = this.apiHandle.Execute<Response.F360456_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.F360456_Info;
				});
			}
		}

		public IWorkCommand<Request.F360455_Request, Model.F360455_Info> F360455_Command
		{
			get
			{
				return new WorkCommand<Request.F360455_Request, Model.F360455_Info>(delegate(Request.F360455_Request o)
				{
					Response.F360455_Response response = this.apiHandle.Execute<Response.F360455_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.F360455_Info;
				});
			}
		}

		public IWorkCommand<Request.F360454_Request, Model.F360454_Info> F360454_Command
		{
			get
			{
				return new WorkCommand<Request.F360454_Request, Model.F360454_Info>(delegate(Request.F360454_Request o)
				{
					Response.F360454_Response response = this.apiHandle.Execute<Response.F360454_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.F360454_Info;
				});
			}
		}

		public IWorkCommand<Request.F360457_Request, ObservableCollection<Model.TmplDetail_Info>> F360457_Command
		{
			get
			{
				return new WorkCommand<Request.F360457_Request, ObservableCollection<Model.TmplDetail_Info>>(delegate(Request.F360457_Request o)
				{
					Response.F360457_Response response = this.apiHandle.Execute<Response.F360457_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.TmplDetail_InfoList;
				});
			}
		}
        /// <summary>
        /// Same pattern as the others, returning F360412_InfoList from its response.
        /// </summary>
        public IWorkCommand<Request.F360412_Request, ObservableCollection<Model.F360412_Info>> F360412_Command
        {
            get
            {
                return new WorkCommand<Request.F360412_Request, ObservableCollection<Model.F360412_Info>>(delegate (Request.F360412_Request o)
                {
                    Response.F360412_Response response = this.apiHandle.Execute<Response.F360412_Response>(o, 10000U, -1, -1, -1, -1, 1);
                    return response.F360412_InfoList;
                });
            }
        }
        public IWorkCommand<Request.F360462_Request, Model.F360462_Info> F360462_Command
		{
			get
			{
				return new WorkCommand<Request.F360462_Request, Model.F360462_Info>(delegate(Request.F360462_Request o)
				{
					Response.F360462_Response response = this.apiHandle.Execute<Response.F360462_Response>(o, 10000U, -1, -1, -1, -1, 1);
					return response.F360462_Info;
				});
			}
		}

		/// <summary>
		/// A null handler is not rejected here; it would only fail once a command's delegate calls
		/// Execute.
		/// </summary>
		public CommandManager(ApiHandler apiHandle)
		{
			this.apiHandle = apiHandle;
		}

		/// <summary>
		/// Assigned only by the constructor and read by every delegate at the moment that delegate
		/// runs.
		/// </summary>
		private ApiHandler apiHandle;
	}
}
