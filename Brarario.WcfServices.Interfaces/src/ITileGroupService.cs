namespace Brarario.WcfServices.Interfaces
{
    using System.Collections.Generic;

    using Si.Entities.SiShell;
    using Brarario.WcfServices.Interfaces.Attributes;
    using System.ServiceModel;
    using Si.Entities;
    using Si.Entities.Custom;

    /// <summary>
    /// Request-reply contract for dashboard tiles. Its documented rules are that GetTiles returns
    /// an empty sequence instead of a fault when no tile passes the visibility or station filters,
    /// and that InsertTile creates the named group when it does not exist. Returning IEnumerable
    /// over WCF means the results arrive fully materialized, not lazily. InsertTile and RemoveTile
    /// report their failures as false, so callers should check the result as well as catching
    /// ErrorInfo faults. Tile ids are strings, even though the comment below describes them as
    /// incrementing ids.
    /// </summary>
    [ServiceContract]
    [WebServiceSingleway(RelativePath = @"/SiPass/TileGroupService")]
    public interface ITileGroupService
    {
        /// <summary>
        /// Retrieves a list of the available tile groups that are, in general, divided up into categories. Typically this will be the names off
        /// tabs that the user can navigate through. At the current time the typical categories are:
        /// Home,
        /// Access Control,
        /// Video and
        /// Intrusion.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IEnumerable<TileGroup> GetAllTileGroups();

        /// <summary>
        /// Returns all the tiles that are available in the back end for the given user. Different users will have different tiles
        /// available. The user Identity is based on the OperatorId property.
        /// 
        /// Tiles are filtered by a number of paramaters. In order to be available in the returned set of tiles, each parameter must
        /// evaluate to TRUE. These parameters are:
        /// 1. The user must have visibility over the entity selection
        /// 2. The operator must be logged into the station that the entity type is configured for. 
        /// 
        /// If no tiles are found due to either of these parameters evaulating to FALSE then an empty container is returned.
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        IEnumerable<Tile> GetTiles(string operatorId);

        /// <summary>
        /// Adds a tile to the list of existing tile groups.
        /// 
        /// If the tiles GroupName does not already exist a new TileGroup will be created
        /// with that name.
        /// 
        /// If the tiles GroupName exists the tile will be associated with that name.
        /// 
        /// Returns TRUE if the insert was successufl or FALSE if it failed.
        /// </summary>
        /// <param name="tile"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        bool InsertTile(Tile tile);

        /// <summary>
        /// The TileId is a current uniquely incrementing Id that is assigned to a tile the first time that it is added to the system, in this
        /// very class. Thus it is used to locate and remove any tile by that Id. A result of TRUE is successful, FALSE is a failure.
        /// </summary>
        /// <param name="tileId"></param>
        /// <returns></returns>
        [OperationContract]
        [FaultContract(typeof(WsSiPass.ErrorInfo))]
        bool RemoveTile(string tileId);
    }
}
