using System;
using System.Runtime.Serialization.Formatters.Binary;
#region Usings

using Siemens.EvraVik.Communication.ServiceCalls;
using System.ServiceModel;
using System.IO;
using Siemens.EvraVik.Communication.Interfaces;
using Siemens.EvraVik.Exceptions;

#endregion Usings

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Base serivce which does common task for services
    /// </summary>
    public abstract class BaseService
    {
        #region Data Members

        protected readonly global::Common.Logging.ILog cLog;

        #endregion Data Members

        #region Constructor

        protected BaseService()
        {
            cLog = global::Common.Logging.LogFactory.GetLogger(this.GetType());
        }

        #endregion Constructor

        #region Methods

        protected void Invoke(Action pAction)
        {
            SafeInvoke<int>(() =>
            {
                pAction(); return 0;
            });
        }

        protected T Invoke<T>(Func<T> pFunc)
        {
            return SafeInvoke<T>(pFunc);
        }

        /// <summary>
        /// Gets object from its byte array
        /// </summary>
        /// <typeparam name="T">object type</typeparam>
        /// <param name="pBuffer">byte array of the object</param>
        /// <returns>object</returns>
        protected T FromArray<T>(Byte[] pBuffer) where T : class
        {
            T retVal = default(T);

            if (pBuffer != null)
            {
                using (MemoryStream sMemorystream = new MemoryStream())
                {
                    sMemorystream.Write(pBuffer, 0, pBuffer.Length);
                    sMemorystream.Position = 0;
                    retVal = _Formatter.Deserialize(sMemorystream) as T;
                }
            }

            return retVal;
        }

        /// <summary>
        /// converts object to byte array
        /// </summary>
        /// <typeparam name="T">type of the object</typeparam>
        /// <param name="pObj">actual object</param>
        /// <returns>byte array of the object</returns>
        protected Byte[] ToArray<T>(T pObj) where T : class
        {
            Byte[] retVal = null;

            if (pObj != null)
            {
                using (MemoryStream sMemoryStream = new MemoryStream())
                {
                    _Formatter.Serialize(sMemoryStream, pObj);
                    retVal = sMemoryStream.ToArray();
                }
            }

            return retVal;
        }

        #endregion Methods

        #region SafeInvoke

        private static readonly BinaryFormatter _Formatter = new BinaryFormatter();

        private T SafeInvoke<T>(Func<T> func)
        {
            try
            {
                return func();
            }
            catch (FaultException<WsSiPass.ErrorInfo> ex)
            {
                cLog.Error(ex.Detail.description);

                throw ex;
            }
            catch (SqlDeadlockException ex)
            {
                throw new FaultException<WsSiPass.ErrorInfo>
                    (new WsSiPass.ErrorInfo(ErrorCodeEnum.SqlCommunication, ex.Message));
            }
            catch (Exception ex)
            {
                cLog.Error(ex.Message, ex);
                throw;
            }
        }

        #endregion SafeInvoke
    }
}
