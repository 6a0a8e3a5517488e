using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.Vms.Shared.WebServices.Contracts.DataAccess;

namespace Ixdalin.Vms.Backend.VrmAuthPluginService.GartevoConfig
{
    /// <summary>
    /// Reads the server's configuration once through the signed-in DataAccessService and finds a
    /// VRM's cameras in it.
    /// </summary>
    public class GartevoConfigScanner
    {
        private readonly IDataAccessService dataAccessService;
        private Configuration configuration;

        public GartevoConfigScanner(IDataAccessService dataAccessService)
        {
            this.dataAccessService = dataAccessService ?? throw new ArgumentNullException(nameof(dataAccessService));
        }

        private Configuration Configuration => this.configuration ?? (this.configuration = this.dataAccessService.GetConfiguration());

        /// <summary>
        /// True when the signed-in user's group is the default admin group.
        /// </summary>
        public bool IsInAdminGroup => Configuration.SessionGroup?.IsAdminGroup == true;

        /// <summary>
        /// The cameras configured under the VRM (a recorder entity) with the given id, or null when
        /// the configuration has no such VRM.
        /// </summary>
        public IList<ConfigurationEntity> GetCameras(Guid vrmGuid)
        {
            var entities = Configuration.Entities ?? new ConfigurationEntity[0];
            if (!entities.Any(e => e.EntityType == EntityTypeAll.Recorder && e.Id == vrmGuid))
            {
                return null;
            }

            return entities.Where(e => e.EntityType == EntityTypeAll.Camera && e.ParentId == vrmGuid).ToList();
        }
    }
}
