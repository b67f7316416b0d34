/*
 * Holds one data access object and the current user, and passes them into the objects that run
 * interfaces. These are the layout factory, the message log, the incoming interface processor and
 * two GALNEVIK custom interfaces with their collections. Each Create method returns a new
 * instance, so nothing is cached here.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.CustomGALNEVIK;
using LORLANIX.ClientInterfaces.CustomGALNEVIK.SurgicalScreen;
using LORLANIX.ClientInterfaces.CustomGALNEVIK.AdmittingServicesWardTransfers;
using LORLANIX.ClientInterfaces.DataLayer;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Results;

namespace LORLANIX.ClientInterfaces
{
    public class InterchangeService
    {
        private readonly IDataAccess db;
        private readonly IUser user;

        public InterchangeService(IDataAccess db, IUser user)
        {
            this.db= db;
            this.user = user;
        }

        public IUser User => user;

        public InterchangeLayoutFactory CreateInterchangeLayoutFactory()
        {
            var userHospitalProfileHospitalProfileLinks = user.UserHospitalProfileLinks;
            // Always passes false for isHL7 and the user's hospital profile links. Each call
            // returns a new factory, and each factory loads its layouts separately.
            var layoutFactory = new InterchangeLayoutFactory(db, false, userHospitalProfileHospitalProfileLinks);
            return layoutFactory;
        }

        public IInterchangeMessages CreateMessages(string file)
        {
            // Messages are tied to the given file name and this user's id.
            return new InterchangeMessages(file, user.UserID, db);
        }


        public IncomingInterfaceProcessor CreateIncomingInterface(IWinRecsApi api, IInterchangeMessages messages)
        {
            // Builds a fresh ClientInterfacesContext over the same data access object on every
            // call.
            return new IncomingInterfaceProcessor(new ClientInterfacesContext(db), api, messages, false);
        }
        
        public GALNEVIKSurgicalVisitCollection CreateGALNEVIKSurgicalVisitCollection()
        {
            return new GALNEVIKSurgicalVisitCollection();
        }

        public GALNEVIKCustomInterface CreateGALNEVIKSurgicalInterface(IInterchangeMessages messages, GALNEVIKSurgicalVisitCollection visits)
        {
            // The caller passes in the collection, so a collection from
            // CreateGALNEVIKSurgicalVisitCollection can be filled and read by the caller while
            // this interface uses it.
            return new SurgicalVisitGALNEVIKCustomInterface(messages, visits);
        }

        public GALNEVIKWardTransferCollection CreateGALNEVIKWardTransferCollection()
        {
            return new GALNEVIKWardTransferCollection();
        }

        public GALNEVIKCustomInterface CreateGALNEVIKWardTransferInterface(IInterchangeMessages messages, GALNEVIKWardTransferCollection transfers)
        {
            // Works the same way as the surgical interface, but with a ward transfer collection.
            return new WardTransferGALNEVIKCustomInterface(messages, transfers);
        }

    }
}
