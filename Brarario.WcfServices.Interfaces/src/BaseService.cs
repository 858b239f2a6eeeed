/*
 * Runs service operations through one wrapper that logs errors and turns SQL deadlocks into typed
 * faults, and converts objects to and from byte arrays with binary serialization. Both Invoke
 * overloads forward to SafeInvoke. ToArray writes with one shared formatter. FromArray builds a
 * new formatter whose ExpectedTypesBinder limits which types the data may name. Both conversions
 * return null for null input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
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
            // The logger is keyed by the runtime type, so entries name the derived service rather
            // than this base class.
            cLog = global::Common.Logging.LogManager.GetLogger(this.GetType());
        }

        #endregion Constructor

        #region Methods

        protected void Invoke(Action pAction)
        {
            // The action is wrapped as a function that returns a dummy 0, so both overloads share
            // one error path; the value is discarded.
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
                    // The stream is rewound after writing; otherwise Deserialize would start
                    // reading at its end.
                    sMemorystream.Position = 0;
                    // A type that a T can't hold is refused before it is made, and gives null as
                    // any other wrong type does.
                    ExpectedTypesBinder sBinder = new ExpectedTypesBinder(typeof(T));
                    // Only the binder's own refusal is swallowed; malformed data and other
                    // serialization errors still reach the caller.
                    try
                    {
                        retVal = new BinaryFormatter { Binder = sBinder }.Deserialize(sMemorystream) as T;
                    }
                    catch (SerializationException) when (sBinder.Refused)
                    {
                    }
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
                    // Uses the shared static formatter, so every call writes with the same
                    // settings.
                    _Formatter.Serialize(sMemoryStream, pObj);
                    retVal = sMemoryStream.ToArray();
                }
            }

            return retVal;
        }

        #endregion Methods

        #region SafeInvoke

        private static readonly BinaryFormatter _Formatter = new BinaryFormatter();

        /// <summary>
        /// Lets the formatter make only what a T can hold: T, the types of its fields, their element
        /// and generic argument types and the types derived from them, object aside. Any other type
        /// in the data is refused before an instance of it is made.
        /// </summary>
        private sealed class ExpectedTypesBinder : SerializationBinder
        {
            /// <summary>
            /// Grows as BindToType accepts types, so a derived type's own field types become
            /// acceptable once that type has been bound.
            /// </summary>
            private readonly HashSet<Type> _Expected = new HashSet<Type>();

            /// <summary>
            /// Set just before throwing, so FromArray can tell this refusal apart from other
            /// serialization errors.
            /// </summary>
            public bool Refused { get; private set; }

            public ExpectedTypesBinder(Type pType)
            {
                Expect(pType);
            }

            private void Expect(Type pType)
            {
                // Null ends the recursion, since GetElementType gives null for non-arrays. Object
                // is skipped because it would admit every type. A failed Add stops cycles in
                // self-referencing types.
                if (pType == null || pType == typeof(object) || !_Expected.Add(pType))
                    return;
                Expect(pType.GetElementType());
                // For List<Order>, Order comes from the generic arguments; for a class
                // implementing IEnumerable<Item>, Item comes from the interface.
                foreach (Type sType in pType.GetGenericArguments().Concat(pType.GetInterfaces().SelectMany(i => i.GetGenericArguments())))
                    Expect(sType);
                // Walks up the base chain while types are serializable and takes each level's
                // declared instance fields, private ones included.
                for (Type sType = pType; sType != null && sType.IsSerializable; sType = sType.BaseType)
                    foreach (FieldInfo sField in sType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        Expect(sField.FieldType);
            }

            public override Type BindToType(string assemblyName, string typeName)
            {
                Type sType = Type.GetType(typeName + ", " + assemblyName);
                // With Animal expected, Dog passes because Animal is assignable from Dog, while an
                // unrelated type is refused.
                if (sType != null && !_Expected.Any(e => e.IsAssignableFrom(sType)))
                {
                    Refused = true;
                    throw new SerializationException("Not expected here: " + typeName);
                }
                // Registering an accepted type lets its own field types be bound later in the same
                // stream.
                Expect(sType);
                return sType;
            }
        }

        private T SafeInvoke<T>(Func<T> func)
        {
            try
            {
                // Catch clauses are tried in order, so the fault clause must precede the general
                // one.
                return func();
            }
            catch (FaultException<WsSiPass.ErrorInfo> ex)
            {
                cLog.Error(ex.Detail.description);

                throw ex;
            }
            catch (SqlDeadlockException ex)
            {
                // A deadlock becomes a fault carrying the SqlCommunication code and the original
                // message; it is not logged here.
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
