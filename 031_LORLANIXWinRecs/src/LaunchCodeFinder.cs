/*
 * Four launcher variants, for DAD, MHRS, NACRS and SDS, share the cLaunchCodeFinder base and its
 * ILaunchCodeFinder contract and differ only in which builder and importer they plug in. Each
 * passes the module and bridge file name unchanged to the base constructor. It builds file
 * contents through the matching static builder's Execute on that module and creates the matching
 * importer for the same module. Both hooks are protected overrides, so code outside the class
 * hierarchy cannot call them directly.
 */
namespace LORLANIX.WinRecs 
{
    /// <summary>
    /// The constructor stores nothing itself; later hooks read the module back through the
    /// inherited Module property.
    /// </summary>
    internal class cLaunchCodeFinderDAD : cLaunchCodeFinder, ILaunchCodeFinder
    {
        internal cLaunchCodeFinderDAD(LORLANIX.ClassInterfaces.IModule module, string bridgeFileName) : base(module, bridgeFileName)
        {
        }
        /// <summary>
        /// Build the code finder file by invoking the static call to cBuildCodeFinderDAD.
        /// </summary>
        protected override string BuildCodeFinderFileContents()
        {
            return cBuildCodeFinderDAD.Execute(this.Module);
        }

        protected override IImportCodeFinder CreateImporter()
        {
            // Each call creates a new importer bound to the same module the builder reads, so the
            // file contents and the importer refer to one module.
            return new cImportCodeFinderDAD(this.Module);
        }
    }

    /// <summary>
    /// LaunchCodeFinderMHRS.
    /// </summary>
    internal class cLaunchCodeFinderMHRS : cLaunchCodeFinder, ILaunchCodeFinder
    {
        internal cLaunchCodeFinderMHRS(LORLANIX.ClassInterfaces.IModule module, string bridgeFileName) : base(module, bridgeFileName)
        {
        }
        /// <summary>
        /// Builds the code finder file contents.
        /// </summary>
        protected override  string BuildCodeFinderFileContents()
        {
            return cBuildCodeFinderMHRS.Execute(this.Module);
        }

        protected override  IImportCodeFinder CreateImporter()
        {
            return new cImportCodeFinderMHRS(Module);
        }
    }
    //</LaunchCodeFinderMHRS>

        /// <summary>
        /// LaunchCodeFinderNACRS.
        /// </summary>
        internal class cLaunchCodeFinderNACRS : cLaunchCodeFinder, ILaunchCodeFinder
    {
        internal cLaunchCodeFinderNACRS(LORLANIX.ClassInterfaces.IModule module, string bridgeFileName) : base(module, bridgeFileName)
        {
        }
        /// <summary>
        /// Builds the code finder file contents.
        /// </summary>
        protected override  string BuildCodeFinderFileContents()
        {
            return cBuildCodeFinderNACRS.Execute(this.Module);
        }

        protected override  IImportCodeFinder CreateImporter()
        {
            return new cImportCodeFinderNACRS(Module);
        }
    }
    //</LaunchCodeFinderNACRS>

    /// <summary>
    /// LaunchCodeFinderSDS.
    /// </summary>
    internal class cLaunchCodeFinderSDS : cLaunchCodeFinder, ILaunchCodeFinder
    {
        internal cLaunchCodeFinderSDS(LORLANIX.ClassInterfaces.IModule module, string bridgeFileName) : base(module, bridgeFileName)
        {
        }
        /// <summary>
        /// Builds the code finder file contents.
        /// </summary>
        protected override  string BuildCodeFinderFileContents()
        {
            return cBuildCodeFinderSDS.Execute(this.Module);
        }

        protected override  IImportCodeFinder CreateImporter()
        {
             // As in the other variants, the importer is built from the module alone; the bridge
             // file name is not passed to it.
             return new cImportCodeFinderSDS(Module);
        }
    }
}
//</LaunchCodeFinderSDS>
