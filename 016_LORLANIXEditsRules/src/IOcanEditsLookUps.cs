/*
 * Lookup contract that reports whether an organisation, program or functional centre exists, with
 * separate checks for a name and for a number.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules;

public interface IOcanEditsLookUps
{
    bool OrgNameExists(string orgName);
    bool OrgNumberExists(string orgNumber);

    bool ProgramNameExists(string programName);
    bool ProgramNumberExists(string programNumber);
    
    bool FuncCentreNameExists(string funcCentreName);
    bool FuncCentreNumberExists(string funcCentreNumber);
}
