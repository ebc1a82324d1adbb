/*
 * Client-side application context; Current returns the base class's shared instance typed as this
 * WebContext.
 */
using System.Runtime.CompilerServices;
using System.ServiceModel.DomainServices.Client.ApplicationServices;

namespace SL5_BOARD
{
    public sealed partial class WebContext : WebContextBase
    {
        #region Constructors

        public WebContext()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the current instance of the <see cref="WebContext"/>.
        /// </summary>
        public static new WebContext Current
        {
            get
            {
                // The cast throws InvalidCastException if the registered current context is some
                // other WebContextBase type.
                return (WebContext)WebContextBase.Current;
            }
        }
        #endregion
    }
}
