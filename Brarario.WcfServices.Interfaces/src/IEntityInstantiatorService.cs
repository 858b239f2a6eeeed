/*
 * Exposes entity reads and relationship queries in which ids and entities cross the wire as raw
 * byte arrays. This leaves their encoding to the two ends rather than to WCF data contracts.
 */
using Brarario.WcfServices.Interfaces.Attributes;
using System.ServiceModel;

namespace Brarario.WcfServices.Interfaces
{
    [ServiceContract]
    [WebServiceSingleway(RelativePath = "/SiPass/EntityInstantiator")]
    public interface IEntityInstantiatorService
    {
        [OperationContract]
        byte[] Read(byte[] pId);

        /// <summary>
        /// entityCount and entityOffset select a window of the related entities; the reverse
        /// variant takes the same window arguments.
        /// </summary>
        [OperationContract]
        byte[] ReadRelationship(byte[] lhs, string relationship, int entityCount, int entityOffset);

        [OperationContract]
        byte[] ReadRelationshipInReverse(byte[] lhs, string relationship, int entityCount, int entityOffset);

        [OperationContract]
        bool RelationshipContains(byte[] pLhs, string pRelationship, byte[] pRhs);

        [OperationContract]
        int RelationshipCount(byte[] pLhs, string pRelationship);
    }
}
