/*
 * Declares the WCF contract for binary assets: employee images, images keyed by point name, name
 * and id, card templates, alarm sound and instruction file names, a daily log entry and a generic
 * binary store keyed by string. Image content travels as byte arrays, except PutToBinaryStore,
 * which takes a StreamData object. Every operation reports errors as ErrorInfo faults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using Si.Entities;
using Brarario.WcfServices.Interfaces.Attributes;
using WsSiPass;

namespace Brarario.WcfServices.Interfaces
{
    /// <summary>
    /// Stream and FileStream are registered as known types so that stream-typed values can be
    /// serialized where they occur polymorphically.
    /// </summary>
    [ServiceContract]
    [ServiceKnownType(typeof(Stream))]
    [ServiceKnownType(typeof(FileStream))]
    [WebServiceSingleway(RelativePath = "/SiPass/Drawing")]
    public interface IDrawingService
    {
        /// <summary>
        /// An image is picked by employee id plus EmployeeImageTypeEnum, so one employee can have
        /// one image for each image type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        byte[] GetEmployeeImage(int pEmployeeId, EmployeeImageTypeEnum pImageType);

        /// <summary>
        /// The parameter order is id, type, data here. SetEmployeeImage takes id, data, type, so
        /// callers must not swap the two.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void PutEmployeeImage(int pEmployeeId, EmployeeImageTypeEnum pImageType, byte[] imageData);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        byte[] GetIVImage(string pointName, string name, int id);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void PutIVImage(string pointName, string name, int id, byte[] imageData);

        /// <summary>
        /// Renames the images under one point name from oldName to newName, without an id argument.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void RenameIVImages(string pointName, string oldName, string newName);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        List<string> GetCardTemplates();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void PutDailyLog(DateTime time, string subject, string description);

        /// <summary>
        /// The binary store is keyed by a string id, and the same key is used by
        /// RemoveFromBinaryStore.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        byte[] GetFromBinaryStore(string pId);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void SetEmployeeImage(int pEmployeeId, byte[] pImageData, EmployeeImageTypeEnum pImageType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void DeleteEmployeeImage(int pEmployeeId, EmployeeImageTypeEnum pImageType);

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string GetDrawingDirectory();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string[] GetAlarmSoundFilenames();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        string[] GetAlarmInstructionFilenames();

        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void RemoveFromBinaryStore(string pId);

        /// <summary>
        /// Unlike the other uploads, this one takes a StreamData object, so its key and content
        /// come inside that object.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ErrorInfo))]
        void PutToBinaryStore(StreamData sd);
    }
}
