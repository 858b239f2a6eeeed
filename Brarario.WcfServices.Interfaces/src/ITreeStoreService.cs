/*
 * Exposes WCF operations to add, check, read, update and remove tree models keyed by a string;
 * models, node lists and node transactions travel as byte arrays rather than typed objects.
 */
using System;
using System.Collections.ObjectModel;
using Brarario.WcfServices.Interfaces.Attributes;

namespace Brarario.WcfServices.Interfaces
{
    using System.ServiceModel;
    using DALBEREN.Data.Interface;




    [ServiceContract]
    [ServiceKnownType(typeof(TreeModel))]
    [ServiceKnownType(typeof(NodeTransaction))]
    [ServiceKnownType(typeof(Node))]
    [ServiceKnownType(typeof(Collection<Node>))]
    [WebServiceSingleway(RelativePath = @"/SiPass/TreeStore")]
    public interface ITreeStoreService
    {
        [OperationContract]
        void AddTreeModel(Byte[] treeModel);

        [OperationContract]
        Boolean ExistsTreeModel(string treeModelKey);

        [OperationContract]
        Byte[] GetNodes(string filterExpression);

        [OperationContract]
        Byte[] GetTreeModel(string treeModelKey);

        /// <summary>
        /// WCF operation names must be unique, so Name gives this overload the wire name
        /// GetTreeModelWithFilter.
        /// </summary>
        [OperationContract(Name = "GetTreeModelWithFilter")]
        Byte[] GetTreeModel(string treeModelKey, Boolean loadChildNodes, DALBEREN.Data.Interface.NodeType filter);

        [OperationContract]
        void RemoveTreeModel(string treeModelKey);

        [OperationContract]
        void UpdateTreeModel(Byte[] nodeTransactions);
    }



}
