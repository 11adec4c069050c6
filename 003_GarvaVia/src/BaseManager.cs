using GalaSoft.MvvmLight.Messaging;
using CommonServiceLocator;
using GarvaVia.DAL;

namespace GarvaVia
{
    /// <summary>
    /// Both properties resolve through the service locator on every access, so a manager holds no
    /// reference and always uses the instance registered at call time.
    /// </summary>
    public abstract class BaseManager
    {
        #region Properties
        /// <summary>
        /// IXVITO Service Manager, quản lý giao tiếp 
        /// giữa Client (App) với Server
        /// </summary>
        protected IXVITOServiceManager ServiceManager
        {
            get { return ServiceLocator.Current.GetInstance<IXVITOServiceManager>(); }
        }

        protected BaseSQLiteRepository Repository
        {
            get { return ServiceLocator.Current.GetInstance<BaseSQLiteRepository>(); }
        }
        #endregion
    }
}
