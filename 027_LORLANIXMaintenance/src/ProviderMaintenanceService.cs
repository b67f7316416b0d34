/*
 * Takes one provider maintenance message and writes it to the provider tables. The message is
 * either an HL7 master-file message or a pipe-delimited record of 35 fields. CanProcess is a
 * static check that needs no instance or database. TryValidate extracts the fields, upserts the
 * Provider row keyed on UserCode and ValidateCode, links an inbound interchange code to it, and
 * upserts up to five offered-service rows, each tied to a supported service found through its
 * service interchange code. All database work runs through one ProviderServiceDbContext built from
 * the injected IDataAccess, mixing tracked EF Core changes with raw SQL, and the outcome comes
 * back as a Result<bool>.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.HL7;
using LORLANIX.Maintenance.Data;
using LORLANIX.Maintenance.Models;
using LORLANIX.Results;
using Microsoft.EntityFrameworkCore;

namespace LORLANIX.Maintenance;

/// <summary>
/// Keeps no per-message state: TryValidate holds every value in locals and opens and disposes its
/// own context on each call.
/// </summary>
public class ProviderMaintenanceService
{

    /// <summary>
    /// Source for the ProviderServiceDbContext that each TryValidate call creates and disposes; the
    /// service never disposes this object itself.
    /// </summary>
    private readonly IDataAccess _dataAccess;
    /// <summary>
    /// Earliest and latest default validity dates, 1 April 2000 and 31 March 2099. Only the HL7
    /// branch of TryValidate reads them, turning them into text for ValidTo, while the Provider and
    /// OfferedService initialisers repeat the same dates as literals.
    /// </summary>
    private readonly DateTime DEFAULT_VALIDFROM_DATE;
    private readonly DateTime DEFAULT_VALIDTO_DATE;

    /// <summary>
    /// Only stores the data-access object and fixes the two default dates; no database connection
    /// is opened until TryValidate runs.
    /// </summary>
    public ProviderMaintenanceService(IDataAccess dataAccess)
    {
        _dataAccess = dataAccess;
        DEFAULT_VALIDFROM_DATE = new DateTime(2000, 4, 01);
        DEFAULT_VALIDTO_DATE = new DateTime(2099, 03, 31);
    }
    /// <summary>
    /// Accepts a message by one of two tests. First it parses the text as HL7 and accepts it if the
    /// value read from the MFI segment is exactly "MIS Provider Dictionary". Any exception from
    /// parsing or reading is swallowed and falls through to the pipe test below, so for a non-null
    /// message this method returns false rather than throwing.
    /// </summary>
    public static bool CanProcess(string message)
    {
        // Try parsing as HL7 MFI WITH Validity Date!
        try
        {
            var hMessage = HL7Parser.Parse(message);
            var messageType = hMessage.GetValue("MFI", 1, 1, 1, 2, 1);

            // A message that parses as HL7 but carries any other MFI value also falls through to
            // the pipe test.
            if (messageType == "MIS Provider Dictionary") return true;
        }
        catch
        {
            // may be an old style message?
        }

        // just a check to make sure the data is worth anything
        var items = message.Split('|').Select(e => e.Trim()).ToArray();
        // The pipe test is structural only. A line with 34 separators splits into 35 fields and
        // passes the count, while one with 35 separators gives 36 fields and fails; fields 1 and 2
        // must then be non-empty after trimming.
        if (items.Length != 35) return false;
        if (items[1].Trim().Length == 0) return false;  // UserCode
        if (items[2].Trim().Length == 0) return false;  // ValidationCode

        // The keyword comparison ignores case and surrounding spaces, so " provider " and
        // "Provider" both pass. TryValidate repeats these checks but returns a specific failure
        // message for each.
        return items[0].Trim().ToUpper() == "PROVIDER"; // KeyWord
    }

    /// <summary>
    /// DataBase Validation before Creating Provider
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    public Result<bool> TryValidate(string message)
    {
        // All message fields start as empty strings. The pipe branch fills every one. The HL7
        // branch fills only the user, description, interface and first-service fields, so the rest
        // stay empty and later fall back to defaults or are skipped, because an empty occurrence
        // code skips that whole service block.
        string UserCode = "";
        string ValidateCode = "";
        string UserDescription = "";
        string userDescription_LastName = "";
        string userDescription_FirstName = "";
        string InterfaceIn = "";
        string LookUpNote = "";
        string ValidFrom = "";
        string ValidTo = "";
        string ProviderServiceOccurrenceOne = "";
        string ProviderServiceTypeOccOne = "";
        string ProviderServiceModuleTypeOccOne = "";
        string ProviderServiceValidFromOccOne = "";
        string ProviderValidToOccOne = "";
        string ProviderServiceOccurrenceTwo = "";
        string ProviderServiceTypeOccTwo = "";
        string ProviderServiceModuleTypeOccTwo = "";
        string ProviderServiceValidFromOccTwo = "";
        string ProviderValidToOccTwo = "";
        string ProviderServiceOccurrenceThree = "";
        string ProviderServiceTypeOccThree = "";
        string ProviderServiceModuleTypeOccThree = "";
        string ProviderServiceValidFromOccThree = "";
        string ProviderValidToOccThree = "";
        string ProviderServiceOccurrenceFour = "";
        string ProviderServiceTypeOccFour = "";
        string ProviderServiceModuleTypeOccFour = "";
        string ProviderServiceValidFromOccFour = "";
        string ProviderValidToOccFour = "";
        string ProviderServiceOccurrenceFive = "";
        string ProviderServiceTypeOccFive = "";
        string ProviderServiceModuleTypeOccFive = "";
        string ProviderServiceValidFromOccFive = "";
        string ProviderValidToOccFive = "";

        // Any exception from parsing, date conversion or database work ends in the catch at the
        // bottom and becomes a Failure carrying the exception message. If HL7Parser.Parse throws
        // on a pipe-delimited message, that failure happens here before the pipe branch is
        // reached, unlike CanProcess, which catches the parse error and goes on.
        try
        {
            #region Get Data
            // Try parsing as HL7 MFI WITH Validity Date!
            var hMessage = HL7Parser.Parse(message);
            var messageType = hMessage.GetValue("MFI", 1, 1, 1, 2, 1);
            // This is the same HL7 test as CanProcess: only an exact match on this MFI value
            // selects the HL7 branch, and any other parsed message is read as a pipe record.
            if (messageType == "MIS Provider Dictionary")
            {
                UserCode = hMessage.GetValue("STF", 1, 2, 1, 1, 1);
                // UserCode and ValidateCode are read from the same STF component, so in the HL7
                // branch both provider keys carry the same value.
                ValidateCode = hMessage.GetValue("STF", 1, 2, 1, 1, 1);
                userDescription_FirstName = hMessage.GetValue("STF", 1, 3, 1, 2, 1);
                userDescription_LastName = hMessage.GetValue("STF", 1, 3, 1, 1, 1);
                // The description is built as "Last, First", so last name L and first name F give
                // "L, F". The pipe branch instead takes UserDescription straight from field 3.
                UserDescription = userDescription_LastName + ", " + userDescription_FirstName;
                // This is the inbound interchange code; when it is non-empty, step 2 links it to
                // the provider.
                InterfaceIn = hMessage.GetValue("STF", 1, 1, 1, 1, 1);

                // Only the first service occurrence is filled from HL7, with its interchange code
                // and type text. Its module type and dates stay empty, so ModuleType becomes 0 and
                // the default dates apply.
                ProviderServiceOccurrenceOne = hMessage.GetValue("STF", 1, 9, 1, 1, 1);
                ProviderServiceTypeOccOne = hMessage.GetValue("STF", 1, 4, 1, 1, 1);


                // The MFE event value picks the provider ValidTo: MDC gives the earliest default
                // date and MAC the latest. Any other value leaves ValidTo empty, which also yields
                // 31 March 2099 when the Provider is built. ValidFrom is never set in this branch,
                // so the provider here always starts on 1 April 2000.
                var evenType = hMessage.GetValue("MFE", 1, 1, 1, 1, 1);
                if (evenType.Equals("MDC"))
                {
                    // The date is stored as current-culture text and parsed back by DateTime.Parse
                    // when the Provider is built, so with MDC the provider's ValidTo equals its
                    // ValidFrom, 1 April 2000.
                    ValidTo = DEFAULT_VALIDFROM_DATE.ToString();
                }
                else if (evenType.Equals("MAC"))
                {
                    ValidTo = DEFAULT_VALIDTO_DATE.ToString();
                }
            }
            else
            {
                // Each field is trimmed as it is split, so the Trim calls in the checks below see
                // already-trimmed text.
                var items = message.Split('|').Select(e => e.Trim()).ToArray();

                // The checks run in this order and stop at the first failure, returning a message
                // that names the expected index; these are the same conditions CanProcess tests.
                if (items.Length != 35) return Result<bool>.Failure("Data does not contain the correct number of elements.");//Checks if the Data has the appropriate length
                if (items[0].Trim().ToUpper() != "PROVIDER") return Result<bool>.Failure("Data does not begin with 'PROVIDER' (expected at index 0). Skipping...");//Everyone Message must start with "Provider"
                if (items[1].Trim().Length == 0) return Result<bool>.Failure("UserCode is a required field (expected at index 1). Skipping...");//User Code is required field
                if (items[2].Trim().Length == 0) return Result<bool>.Failure("ValidateCode is a required field (expected at index 2). Skipping...");//Validation Code is required field

                // Field layout: 0 keyword, 1 UserCode, 2 ValidateCode, 3 description, 4 first
                // name, 5 last name, 6 InterfaceIn, 7 LookUpNote, 8 and 9 provider dates, then
                // five groups of five fields from index 10.
                UserCode = items[1];
                ValidateCode = items[2];
                UserDescription = items[3];
                userDescription_FirstName = items[4];
                userDescription_LastName = items[5];
                InterfaceIn = items[6];
                LookUpNote = items[7];
                ValidFrom = items[8];
                ValidTo = items[9];

                // Each service group holds interchange code, type text, module type, ValidFrom and
                // ValidTo. Group n starts at index 5 + 5n, so occurrence one uses 10 to 14 and
                // occurrence five uses 30 to 34.
                ProviderServiceOccurrenceOne = items[10];
                ProviderServiceTypeOccOne = items[11];
                ProviderServiceModuleTypeOccOne = items[12];
                ProviderServiceValidFromOccOne = items[13];
                ProviderValidToOccOne = items[14];

                ProviderServiceOccurrenceTwo = items[15];
                ProviderServiceTypeOccTwo = items[16];
                ProviderServiceModuleTypeOccTwo = items[17];
                ProviderServiceValidFromOccTwo = items[18];
                ProviderValidToOccTwo = items[19];

                ProviderServiceOccurrenceThree = items[20];
                ProviderServiceTypeOccThree = items[21];
                ProviderServiceModuleTypeOccThree = items[22];
                ProviderServiceValidFromOccThree = items[23];
                ProviderValidToOccThree = items[24];

                ProviderServiceOccurrenceFour = items[25];
                ProviderServiceTypeOccFour = items[26];
                ProviderServiceModuleTypeOccFour = items[27];
                ProviderServiceValidFromOccFour = items[28];
                ProviderValidToOccFour = items[29];

                ProviderServiceOccurrenceFive = items[30];
                ProviderServiceTypeOccFive = items[31];
                ProviderServiceModuleTypeOccFive = items[32];
                ProviderServiceValidFromOccFive = items[33];
                ProviderValidToOccFive = items[34];
            }

            // This object is used as-is for a new provider and supplies the derived values reused
            // on update. Empty date text falls back to 1 April 2000 and 31 March 2099. Non-empty
            // text goes through DateTime.Parse with the current culture and throws on text it
            // cannot read, which the outer catch turns into a Failure. InterfaceOut pads
            // ValidateCode with leading zeros to five characters, so "42" becomes "00042", and a
            // code of five or more characters is unchanged.
            var provider = new Provider
            {
                RegionId = 0,
                HospitalId = 0,
                FilterLink = null,
                UserCode = UserCode,
                ValidateCode = ValidateCode,
                UserDescription = UserDescription,
                ValidateDescription = $"{userDescription_LastName}, {userDescription_FirstName}",
                LookUpNote = LookUpNote,
                ValidFrom = string.IsNullOrWhiteSpace(ValidFrom) ? new DateTime(2000, 04, 01) : DateTime.Parse(ValidFrom),
                ValidTo = string.IsNullOrWhiteSpace(ValidTo) ? new DateTime(2099, 03, 31) : DateTime.Parse(ValidTo),
                LORLANIX = null,
                W2Code = null,
                InterfaceOut = ValidateCode.PadLeft(5, '0'),
            };


            #endregion

            // One context serves every step and is disposed when the method returns. No
            // transaction is opened here: each SaveChanges and each ExecuteSqlRaw writes on its
            // own, so a Failure returned at a later step leaves earlier provider, interchange and
            // service rows in place.
            using (var db = new ProviderServiceDbContext(_dataAccess))
            {
                // Step 1: Insert or Update Provider
                var existingProvider = db.Providers
                    .FirstOrDefault(p => p.UserCode == UserCode && p.ValidateCode == ValidateCode);

                // Update or Insert Provider.
                if (existingProvider != null)
                {
                    // An existing provider, matched on the UserCode and ValidateCode pair, keeps
                    // its Id, keys, RegionId and HospitalId. Only the descriptions, note, dates
                    // and InterfaceOut are overwritten.
                    existingProvider.UserDescription = UserDescription;
                    existingProvider.ValidateDescription = $"{userDescription_LastName}, {userDescription_FirstName}";
                    existingProvider.LookUpNote = LookUpNote ?? "";
                    existingProvider.ValidFrom = provider.ValidFrom;
                    existingProvider.ValidTo = provider.ValidTo;
                    existingProvider.InterfaceOut = provider.InterfaceOut;

                    // Update marks the whole entity as modified, so every mapped column of the row
                    // is written on save, not only the ones changed above.
                    db.Providers.Update(existingProvider);
                }

                else
                {
                    // Generate the next Id manually
                    var maxId = db.Providers.OrderByDescending(p => p.Id).FirstOrDefault();
                    // The next Id is the current highest plus one, or 1 when the table is empty;
                    // with a highest Id of 57, the new provider gets 58.
                    var nextId = maxId == null ? 1 : maxId.Id + 1;
                    provider.Id = nextId;
                    db.Providers.Add(provider);
                }
                // The provider is saved now so that its row exists before the interchange and
                // offered-service rows that reference its Id are written.
                db.SaveChanges();
                // Retrieve the provider again to ensure it's tracked and has a valid Id
                var provider1 = db.Providers
                    .FirstOrDefault(p => p.UserCode == UserCode && p.ValidateCode == ValidateCode);

                // The provider is read back by its two codes so that both the insert and update
                // paths continue with the stored row. If that read finds nothing, the method stops
                // before any interchange or service work.
                if (provider1 == null)
                {
                    return Result<bool>.Failure("Failed to retrieve or create the provider record.");
                }


                //Step 2: Insert Interchange
                var providerInterchange = new ProviderInterchange
                {
                    InterchangeCode = InterfaceIn,
                    RecordId = provider1.Id
                };
                // An empty InterfaceIn skips step 2 entirely. If this provider already has this
                // code, nothing is written, so repeating a message does not add a second link.
                if (!string.IsNullOrEmpty(InterfaceIn))
                {
                    // Update Provider Interchange.
                    var interchangeExists = db.ProviderInterchanges
                        .Any(i => i.RecordId == provider1.Id && i.InterchangeCode == InterfaceIn);

                    if (!interchangeExists)
                    {
                        // checks if the InterfaceIn record already exsists or not
                        var inInterchangeExists = db.ProviderInterchanges
                        .Any(i => i.InterchangeCode == InterfaceIn);

                        // The code exists, but the pair check above failed, so it belongs to
                        // another record and the message fails. Through this path one interchange
                        // code is never linked to a second provider.
                        if (inInterchangeExists)
                        {
                            return Result<bool>.Failure($"Interchange code '{InterfaceIn}' is already in use by another provider.");
                        }

                        // **Insert a new record without changing the primary key**
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "INSERT INTO PRVDR_Interchange (InterchangeCode, RecordId) VALUES ({0}, {1})",
                            providerInterchange.InterchangeCode,
                            providerInterchange.RecordId);

                        // The link is inserted through raw SQL rather than the tracked
                        // ProviderInterchanges set, with the placeholders sent as parameters; any
                        // row count other than 1 is a Failure.
                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to insert the provider interchange record.");
                        }
                    }
                }


                //Step 3: Upsert Offered Services
                if (!string.IsNullOrEmpty(ProviderServiceOccurrenceOne))
                {
                    //Get the provider service record Id based on the service interchange code
                    var serviceExists = db.ServiceInterchanges
                        .Where(interchange => interchange.InterchangeCode == ProviderServiceOccurrenceOne)
                        .Any();

                    // Step 3 handles up to five service occurrences in order, each skipped when
                    // its interchange code is empty. Each code must resolve through
                    // ServiceInterchanges to a non-zero RecordId that is also a SupportedServices
                    // Id. A check that fails returns at once, so later occurrences are not
                    // processed.
                    if (!serviceExists)
                    {
                        return Result<bool>.Failure("Service Interchange code '" + ProviderServiceOccurrenceOne + "' is not associated with any supported service. ");
                    }

                    // When several interchange rows share the code, the first one returned
                    // supplies the RecordId.
                    var providerServiceRecordIdOne = db.ServiceInterchanges
                        .Where(interchange => interchange.InterchangeCode == ProviderServiceOccurrenceOne)
                        .Select(interchange => interchange.RecordId)
                        .FirstOrDefault();

                    // The existence check has already passed, so 0 here means the matched
                    // interchange row carries RecordId 0, which is treated as having no service.
                    if (providerServiceRecordIdOne == 0)
                    {
                        return Result<bool>.Failure("Service Interchange code '" + ProviderServiceOccurrenceOne + "' does not have a valid RecordId associated with it. ");
                    }

                    // This third check requires the RecordId to be the Id of a SupportedServices
                    // row; only then is it stored as ProviderServiceId.
                    var serviceIdExists = db.SupportedServices.Any(service => service.Id == providerServiceRecordIdOne);
                    if (!serviceIdExists)
                    {
                        return Result<bool>.Failure($"Service Interchange code '{providerServiceRecordIdOne}' exists, but no valid service is associated with it. ");
                    }


                    // Type is the Id of the first Maintenances row whose ValidateCode or
                    // ValidateDescription equals the type text, or 0 if none does; empty type text
                    // matches only a row whose code or description is empty. ModuleType maps DAD
                    // to 10000, NACRS to 30000, and anything else, including empty, to 0.
                    // HospitalId comes from the stored provider and is 0 for one created here.
                    var offeredServiceOne = new OfferedService
                    {
                        ProviderId = provider1.Id,
                        HospitalId = provider1.HospitalId,
                        Occurrence = 1,
                        ProviderServiceId = providerServiceRecordIdOne,
                        Type = db.Maintenances
                                .Where(m => (m.ValidateCode != null && m.ValidateCode.Equals(ProviderServiceTypeOccOne)) || (m.ValidateDescription != null && m.ValidateDescription.Equals(ProviderServiceTypeOccOne)))
                                .FirstOrDefault()?.Id ?? 0,  //Provider Service Type (e.g Hospital Based, Supporting) OPTIONAL
                        ModuleType = ProviderServiceModuleTypeOccOne == "DAD" ? 10000 : ProviderServiceModuleTypeOccOne == "NACRS" ? 30000 : 0,
                        ValidFrom = string.IsNullOrWhiteSpace(ProviderServiceValidFromOccOne) ? new DateTime(2000, 04, 01) : DateTime.Parse(ProviderServiceValidFromOccOne),
                        ValidTo = string.IsNullOrWhiteSpace(ProviderValidToOccOne) ? new DateTime(2099, 03, 31) : DateTime.Parse(ProviderValidToOccOne),
                    };

                    // This finds the provider's offered services that already carry the incoming
                    // Type, across all services and occurrences. When Type is 0, it selects the
                    // provider's rows whose Type is 0.
                    var providerServiceOneQuery = db.OfferedServices
                        .Where(s =>
                            s.ProviderId == offeredServiceOne.ProviderId &&
                            s.Type == offeredServiceOne.Type);

                    // Before the incoming row takes the Type, existing holders of it are moved
                    // aside along a fixed chain of two Maintenances rows from the DefaultPrvdrServ
                    // lookup, found by their descriptions.
                    if (providerServiceOneQuery.Any())
                    {
                        // These are the Ids of the two fallback types; each is null when no
                        // matching Maintenances row exists.
                        var otherServiceOne = db.Maintenances
                        .Where(m => m.LookUpID != null && m.LookUpID.Equals("DefaultPrvdrServ")
                        && m.ValidateDescription != null && m.ValidateDescription.Equals("Other Service 1"))
                        .FirstOrDefault()?.Id;

                        var otherServiceTwo = db.Maintenances
                        .Where(m => m.LookUpID != null && m.LookUpID.Equals("DefaultPrvdrServ")
                         && m.ValidateDescription != null && m.ValidateDescription.Equals("Other Service 2"))
                        .FirstOrDefault()?.Id;

                        // Every row here already has the incoming Type, so the branch taken
                        // depends only on that Type. With fallback Ids 40 and 41, incoming 7 moves
                        // rows to 40, incoming 40 moves them to 41, and incoming 41 sets them to
                        // 0. Testing the second fallback first ends the chain instead of cycling.
                        // If the first fallback row is missing, rows with an ordinary Type are set
                        // to null.
                        foreach (var serviceToUpdate in providerServiceOneQuery)
                        {
                            if (serviceToUpdate.Type == otherServiceTwo)
                            {
                                serviceToUpdate.Type = 0;
                            }
                            else if (serviceToUpdate.Type == otherServiceOne)
                            {
                                serviceToUpdate.Type = otherServiceTwo;
                            }
                            else if (serviceToUpdate.Type == offeredServiceOne.Type)
                            {
                                serviceToUpdate.Type = otherServiceOne;
                            }
                        }

                        // The moved Types are saved before the lookup below, so the raw UPDATE or
                        // INSERT that follows sees them. If the row for this same service and
                        // occurrence was among those moved, the UPDATE writes the incoming Type
                        // back over it.
                        db.SaveChanges();
                    }

                    // A service row is identified by provider, service and occurrence; if one
                    // exists it is updated in place, otherwise a new row is inserted.
                    var providerServiceOccOne = db.OfferedServices
                        .FirstOrDefault(s =>
                        s.ProviderId == offeredServiceOne.ProviderId &&
                        s.ProviderServiceId == offeredServiceOne.ProviderServiceId &&
                        s.Occurrence == offeredServiceOne.Occurrence);

                    if (providerServiceOccOne != null)
                    {
                        // The raw SQL writes HospitalId, Type, ModuleType and both dates, leaving
                        // the three key columns as they were, with values sent as parameters. The
                        // entity found above is not changed, so the context's tracked copy keeps
                        // its old values.
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "UPDATE LU_ProviderServiceList SET HospitalId = {0}, Type = {1}, ModuleType = {2}, ValidFrom = {3}, ValidTo = {4} WHERE ProviderId = {5} AND ProviderServiceId = {6} AND Occurrence = {7}",
                            offeredServiceOne.HospitalId,
                            offeredServiceOne.Type,
                            offeredServiceOne.ModuleType,
                            offeredServiceOne.ValidFrom,
                            offeredServiceOne.ValidTo,
                            offeredServiceOne.ProviderId,
                            offeredServiceOne.ProviderServiceId,
                            offeredServiceOne.Occurrence);

                        // Exactly one row must change; zero or several make the message fail, with
                        // the earlier writes already stored.
                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to update the offered service record for occurrence One.");
                        }
                    }
                    else
                    {
                        // The insert names all eight columns set on the entity; a row count other
                        // than 1 is a Failure.
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "INSERT INTO LU_ProviderServiceList (ProviderId, HospitalId, Occurrence, ProviderServiceId, Type, ModuleType, ValidFrom, ValidTo) " +
                            "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})",
                            offeredServiceOne.ProviderId,
                            offeredServiceOne.HospitalId,
                            offeredServiceOne.Occurrence,
                            offeredServiceOne.ProviderServiceId,
                            offeredServiceOne.Type,
                            offeredServiceOne.ModuleType,
                            offeredServiceOne.ValidFrom,
                            offeredServiceOne.ValidTo);
                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to insert the offered service record for occurrence One.");
                        }
                    }
                }

                // Occurrence two repeats the steps of occurrence one with the second field group,
                // and it is reached only if occurrence one succeeded or was skipped.
                if (!string.IsNullOrEmpty(ProviderServiceOccurrenceTwo))
                {
                    //Get the provider service record Id based on the service interchange code
                    var interchangeOccTwoExists = db.ServiceInterchanges
                        .Where(interchange => interchange.InterchangeCode == ProviderServiceOccurrenceTwo)
                        .Any();

                    if (!interchangeOccTwoExists)
                    {
                        return Result<bool>.Failure("Service Interchange code '" + ProviderServiceOccurrenceTwo + "' is not associated with any supported service. ");
                    }

                    var providerServiceRecordIdTwo = db.ServiceInterchanges
                        .Where(interchange => interchange.InterchangeCode == ProviderServiceOccurrenceTwo)
                        .Select(interchange => interchange.RecordId)
                        .FirstOrDefault();

                    if (providerServiceRecordIdTwo == 0)
                    {
                        return Result<bool>.Failure("Service Interchange code '" + ProviderServiceOccurrenceTwo + "' does not have a valid RecordId associated with it. ");
                    }

                    var serviceIdExists = db.SupportedServices.Any(service => service.Id == providerServiceRecordIdTwo);
                    if (!serviceIdExists)
                    {
                        return Result<bool>.Failure($"Service Interchange code '{providerServiceRecordIdTwo}' exists, but no valid service is associated with it. ");
                    }

                    // Occurrence is 1 here, as in the first block, so the lookup below matches
                    // this provider and service with occurrence 1. Two occurrences naming the same
                    // service therefore address the same row.
                    var offeredServiceTwo = new OfferedService
                    {
                        ProviderId = provider1.Id,
                        HospitalId = provider1.HospitalId,
                        Occurrence = 1,
                        ProviderServiceId = providerServiceRecordIdTwo,
                        Type = db.Maintenances
                                .Where(m => (m.ValidateCode != null && m.ValidateCode.Equals(ProviderServiceTypeOccTwo)) || (m.ValidateDescription != null && m.ValidateDescription.Equals(ProviderServiceTypeOccTwo)))
                                .FirstOrDefault()?.Id ?? 0,  //Provider Service Type (e.g Hospital Based, Supporting) OPTIONAL
                        ModuleType = ProviderServiceModuleTypeOccTwo == "DAD" ? 10000 : ProviderServiceModuleTypeOccTwo == "NACRS" ? 30000 : 0,
                        ValidFrom = string.IsNullOrWhiteSpace(ProviderServiceValidFromOccTwo) ? new DateTime(2000, 04, 01) : DateTime.Parse(ProviderServiceValidFromOccTwo),
                        ValidTo = string.IsNullOrWhiteSpace(ProviderValidToOccTwo) ? new DateTime(2099, 03, 31) : DateTime.Parse(ProviderValidToOccTwo),
                    };

                    // The Type shift runs against the table as occurrence one left it. If both
                    // occurrences bring Type 7 for different services, the row occurrence one just
                    // wrote is itself moved to the first fallback here.
                    var providerServiceTwoQuery = db.OfferedServices
                        .Where(s =>
                            s.ProviderId == offeredServiceTwo.ProviderId &&
                            s.Type == offeredServiceTwo.Type);

                    // When no row of this provider holds the Type, no fallback lookup or save
                    // takes place.
                    if (providerServiceTwoQuery.Any())
                    {
                        var otherServiceOne = db.Maintenances
                        .Where(m => m.LookUpID != null && m.LookUpID.Equals("DefaultPrvdrServ")
                        && m.ValidateDescription != null && m.ValidateDescription.Equals("Other Service 1"))
                        .FirstOrDefault()?.Id;

                        var otherServiceTwo = db.Maintenances
                        .Where(m => m.LookUpID != null && m.LookUpID.Equals("DefaultPrvdrServ")
                         && m.ValidateDescription != null && m.ValidateDescription.Equals("Other Service 2"))
                        .FirstOrDefault()?.Id;

                        // The same chain rules apply here, with the fallback Ids read again inside
                        // this block.
                        foreach (var serviceToUpdate in providerServiceTwoQuery)
                        {
                            if (serviceToUpdate.Type == otherServiceTwo)
                            {
                                serviceToUpdate.Type = 0;
                            }
                            else if (serviceToUpdate.Type == otherServiceOne)
                            {
                                serviceToUpdate.Type = otherServiceTwo;
                            }
                            else if (serviceToUpdate.Type == offeredServiceTwo.Type)
                            {
                                serviceToUpdate.Type = otherServiceOne;
                            }
                        }

                        db.SaveChanges();
                    }

                    // If occurrence one named the same service, this finds the row it wrote, and
                    // occurrence two's values overwrite it.
                    var providerServiceOccTwo = db.OfferedServices
                        .FirstOrDefault(s =>
                        s.ProviderId == offeredServiceTwo.ProviderId &&
                        s.ProviderServiceId == offeredServiceTwo.ProviderServiceId &&
                        s.Occurrence == offeredServiceTwo.Occurrence);

                    // An existing row is updated through the same parameterised statement as in
                    // occurrence one.
                    if (providerServiceOccTwo != null)
                    {
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "UPDATE LU_ProviderServiceList SET HospitalId = {0}, Type = {1}, ModuleType = {2}, ValidFrom = {3}, ValidTo = {4} WHERE ProviderId = {5} AND ProviderServiceId = {6} AND Occurrence = {7}",
                            offeredServiceTwo.HospitalId,
                            offeredServiceTwo.Type,
                            offeredServiceTwo.ModuleType,
                            offeredServiceTwo.ValidFrom,
                            offeredServiceTwo.ValidTo,
                            offeredServiceTwo.ProviderId,
                            offeredServiceTwo.ProviderServiceId,
                            offeredServiceTwo.Occurrence);

                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to update the offered service record for occurrence Two.");
                        }
                    }
                    else
                    {
                        // A new row for occurrence two is stored with Occurrence 1, the value set
                        // above.
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "INSERT INTO LU_ProviderServiceList (ProviderId, HospitalId, Occurrence, ProviderServiceId, Type, ModuleType, ValidFrom, ValidTo) " +
                            "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})",
                            offeredServiceTwo.ProviderId,
                            offeredServiceTwo.HospitalId,
                            offeredServiceTwo.Occurrence,
                            offeredServiceTwo.ProviderServiceId,
                            offeredServiceTwo.Type,
                            offeredServiceTwo.ModuleType,
                            offeredServiceTwo.ValidFrom,
                            offeredServiceTwo.ValidTo);
                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to insert the offered service record for occurrence Two.");
                        }
                    }
                }

                // Occurrence three uses fields 20 to 24 of the pipe layout. The HL7 branch never
                // fills them, so for HL7 messages this block is always skipped.
                if (!string.IsNullOrEmpty(ProviderServiceOccurrenceThree))
                {
                    //Get the provider service record Id based on the service interchange code
                    var interchangeOccThreeExists = db.ServiceInterchanges
                        .Where(interchange => interchange.InterchangeCode == ProviderServiceOccurrenceThree)
                        .Any();

                    if (!interchangeOccThreeExists)
                    {
                        return Result<bool>.Failure("Service Interchange code '" + ProviderServiceOccurrenceThree + "' is not associated with any supported service. ");
                    }

                    var providerServiceRecordIdThree = db.ServiceInterchanges
                        .Where(interchange => interchange.InterchangeCode == ProviderServiceOccurrenceThree)
                        .Select(interchange => interchange.RecordId)
                        .FirstOrDefault();

                    if (providerServiceRecordIdThree == 0)
                    {
                        return Result<bool>.Failure("Service Interchange code '" + ProviderServiceOccurrenceThree + "' does not have a valid RecordId associated with it. ");
                    }

                    var serviceIdExists = db.SupportedServices.Any(service => service.Id == providerServiceRecordIdThree);
                    if (!serviceIdExists)
                    {
                        return Result<bool>.Failure($"Service Interchange code '{providerServiceRecordIdThree}' exists, but no valid service is associated with it. ");
                    }

                    // Occurrence is again 1, so this block can overwrite a row written by an
                    // earlier occurrence for the same service.
                    var offeredServiceThree = new OfferedService
                    {
                        ProviderId = provider1.Id,
                        HospitalId = provider1.HospitalId,
                        Occurrence = 1,

                        ProviderServiceId = providerServiceRecordIdThree,
                        Type = db.Maintenances
                                .Where(m => (m.ValidateCode != null && m.ValidateCode.Equals(ProviderServiceTypeOccThree)) || (m.ValidateDescription != null && m.ValidateDescription.Equals(ProviderServiceTypeOccThree)))
                                .FirstOrDefault()?.Id ?? 0,  //Provider Service Type (e.g Hospital Based, Supporting) OPTIONAL
                        ModuleType = ProviderServiceModuleTypeOccThree == "DAD" ? 10000 : ProviderServiceModuleTypeOccThree == "NACRS" ? 30000 : 0,

                        ValidFrom = string.IsNullOrWhiteSpace(ProviderServiceValidFromOccThree) ? new DateTime(2000, 04, 01) : DateTime.Parse(ProviderServiceValidFromOccThree),
                        ValidTo = string.IsNullOrWhiteSpace(ProviderValidToOccThree) ? new DateTime(2099, 03, 31) : DateTime.Parse(ProviderValidToOccThree),
                    };

                    // The shift can move rows written by occurrences one and two whenever they
                    // share the incoming Type.
                    var providerServiceThreeQuery = db.OfferedServices
                        .Where(s =>
                            s.ProviderId == offeredServiceThree.ProviderId &&
                            s.Type == offeredServiceThree.Type);

                    if (providerServiceThreeQuery.Any())
                    {
                        var otherServiceOne = db.Maintenances
                        .Where(m => m.LookUpID != null && m.LookUpID.Equals("DefaultPrvdrServ")
                        && m.ValidateDescription != null && m.ValidateDescription.Equals("Other Service 1"))
                        .FirstOrDefault()?.Id;

                        var otherServiceTwo = db.Maintenances
                        .Where(m => m.LookUpID != null && m.LookUpID.Equals("DefaultPrvdrServ")
                         && m.ValidateDescription != null && m.ValidateDescription.Equals("Other Service 2"))
                        .FirstOrDefault()?.Id;

                        // The rows enumerated here are loaded and tracked by the context, and the
                        // save below writes their new Types.
                        foreach (var serviceToUpdate in providerServiceThreeQuery)
                        {
                            if (serviceToUpdate.Type == otherServiceTwo)
                            {
                                serviceToUpdate.Type = 0;
                            }
                            else if (serviceToUpdate.Type == otherServiceOne)
                            {
                                serviceToUpdate.Type = otherServiceTwo;
                            }
                            else if (serviceToUpdate.Type == offeredServiceThree.Type)
                            {
                                serviceToUpdate.Type = otherServiceOne;
                            }
                        }

                        db.SaveChanges();
                    }

                    var providerServiceOccThree = db.OfferedServices
                        .FirstOrDefault(s =>
                        s.ProviderId == offeredServiceThree.ProviderId &&
                        s.ProviderServiceId == offeredServiceThree.ProviderServiceId &&
                        s.Occurrence == offeredServiceThree.Occurrence);

                    // An existing row is updated; otherwise the INSERT below adds it.
                    if (providerServiceOccThree != null)
                    {
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "UPDATE LU_ProviderServiceList SET HospitalId = {0}, Type = {1}, ModuleType = {2}, ValidFrom = {3}, ValidTo = {4} WHERE ProviderId = {5} AND ProviderServiceId = {6} AND Occurrence = {7}",

                            offeredServiceThree.HospitalId,
                            offeredServiceThree.Type,
                            offeredServiceThree.ModuleType,
                            offeredServiceThree.ValidFrom,
                            offeredServiceThree.ValidTo,
                            offeredServiceThree.ProviderId,
                            offeredServiceThree.ProviderServiceId,
                            offeredServiceThree.Occurrence);

                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to update the offered service record for occurrence Three.");
                        }
                    }
                    else
                    {
                        // Any row count other than 1 from this insert returns a Failure and leaves
                        // occurrences four and five unprocessed.
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "INSERT INTO LU_ProviderServiceList (ProviderId, HospitalId, Occurrence, ProviderServiceId, Type, ModuleType, ValidFrom, ValidTo) " +
                            "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})",
                            offeredServiceThree.ProviderId,
                            offeredServiceThree.HospitalId,
                            offeredServiceThree.Occurrence,
                            offeredServiceThree.ProviderServiceId,
                            offeredServiceThree.Type,
                            offeredServiceThree.ModuleType,
                            offeredServiceThree.ValidFrom,
                            offeredServiceThree.ValidTo);
                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to insert the offered service record for occurrence Three.");
                        }
                    }
                }

                // Occurrence four uses fields 25 to 29 and runs only if occurrences one to three
                // returned no Failure.
                if (!string.IsNullOrEmpty(ProviderServiceOccurrenceFour))
                {
                    //Get the provider service record Id based on the service interchange code
                    var interchangeOccFourExists = db.ServiceInterchanges
                        .Where(interchange => interchange.InterchangeCode == ProviderServiceOccurrenceFour)
                        .Any();

                    if (!interchangeOccFourExists)
                    {
                        return Result<bool>.Failure("Service Interchange code '" + ProviderServiceOccurrenceFour + "' is not associated with any supported service. ");
                    }

                    var providerServiceRecordIdFour = db.ServiceInterchanges
                        .Where(interchange => interchange.InterchangeCode == ProviderServiceOccurrenceFour)
                        .Select(interchange => interchange.RecordId)
                        .FirstOrDefault();

                    if (providerServiceRecordIdFour == 0)
                    {
                        return Result<bool>.Failure("Service Interchange code '" + ProviderServiceOccurrenceFour + "' does not have a valid RecordId associated with it. ");
                    }

                    var serviceIdExists = db.SupportedServices.Any(service => service.Id == providerServiceRecordIdFour);
                    if (!serviceIdExists)
                    {
                        return Result<bool>.Failure($"Service Interchange code '{providerServiceRecordIdFour}' exists, but no valid service is associated with it. ");
                    }

                    // Type and ModuleType are resolved exactly as for the earlier occurrences,
                    // from this group's type and module text.
                    var offeredServiceFour = new OfferedService
                    {
                        ProviderId = provider1.Id,
                        HospitalId = provider1.HospitalId,
                        Occurrence = 1,
                        ProviderServiceId = providerServiceRecordIdFour,
                        Type = db.Maintenances
                                .Where(m => (m.ValidateCode != null && m.ValidateCode.Equals(ProviderServiceTypeOccFour)) || (m.ValidateDescription != null && m.ValidateDescription.Equals(ProviderServiceTypeOccFour)))
                                .FirstOrDefault()?.Id ?? 0,  //Provider Service Type (e.g Hospital Based, Supporting) OPTIONAL
                        ModuleType = ProviderServiceModuleTypeOccFour == "DAD" ? 10000 : ProviderServiceModuleTypeOccFour == "NACRS" ? 30000 : 0,
                        ValidFrom = string.IsNullOrWhiteSpace(ProviderServiceValidFromOccFour) ? new DateTime(2000, 04, 01) : DateTime.Parse(ProviderServiceValidFromOccFour),
                        ValidTo = string.IsNullOrWhiteSpace(ProviderValidToOccFour) ? new DateTime(2099, 03, 31) : DateTime.Parse(ProviderValidToOccFour),
                    };

                    var providerServiceFourQuery = db.OfferedServices
                        .Where(s =>
                            s.ProviderId == offeredServiceFour.ProviderId &&
                            s.Type == offeredServiceFour.Type);

                    // Rows holding this Type are shifted, and the shift is saved before the upsert
                    // that follows.
                    if (providerServiceFourQuery.Any())
                    {
                        var otherServiceOne = db.Maintenances
                        .Where(m => m.LookUpID != null && m.LookUpID.Equals("DefaultPrvdrServ")
                        && m.ValidateDescription != null && m.ValidateDescription.Equals("Other Service 1"))
                        .FirstOrDefault()?.Id;

                        var otherServiceTwo = db.Maintenances
                        .Where(m => m.LookUpID != null && m.LookUpID.Equals("DefaultPrvdrServ")
                         && m.ValidateDescription != null && m.ValidateDescription.Equals("Other Service 2"))
                        .FirstOrDefault()?.Id;

                        foreach (var serviceToUpdate in providerServiceFourQuery)
                        {
                            if (serviceToUpdate.Type == otherServiceTwo)
                            {
                                serviceToUpdate.Type = 0;
                            }
                            else if (serviceToUpdate.Type == otherServiceOne)
                            {
                                serviceToUpdate.Type = otherServiceTwo;
                            }
                            else if (serviceToUpdate.Type == offeredServiceFour.Type)
                            {
                                serviceToUpdate.Type = otherServiceOne;
                            }
                        }

                        db.SaveChanges();
                    }

                    var providerServiceOccFour = db.OfferedServices
                        .FirstOrDefault(s =>
                        s.ProviderId == offeredServiceFour.ProviderId &&
                        s.ProviderServiceId == offeredServiceFour.ProviderServiceId &&
                        s.Occurrence == offeredServiceFour.Occurrence);

                    // The match key is this provider, this service and occurrence 1.
                    if (providerServiceOccFour != null)
                    {
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "UPDATE LU_ProviderServiceList SET HospitalId = {0}, Type = {1}, ModuleType = {2}, ValidFrom = {3}, ValidTo = {4} WHERE ProviderId = {5} AND ProviderServiceId = {6} AND Occurrence = {7}",
                            offeredServiceFour.HospitalId,
                            offeredServiceFour.Type,
                            offeredServiceFour.ModuleType,
                            offeredServiceFour.ValidFrom,
                            offeredServiceFour.ValidTo,
                            offeredServiceFour.ProviderId,
                            offeredServiceFour.ProviderServiceId,
                            offeredServiceFour.Occurrence);

                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to update the offered service record for occurrence Four.");
                        }
                    }
                    else
                    {
                        // The new row gets the HospitalId read from the stored provider.
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "INSERT INTO LU_ProviderServiceList (ProviderId, HospitalId, Occurrence, ProviderServiceId, Type, ModuleType, ValidFrom, ValidTo) " +
                            "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})",
                            offeredServiceFour.ProviderId,
                            offeredServiceFour.HospitalId,
                            offeredServiceFour.Occurrence,
                            offeredServiceFour.ProviderServiceId,
                            offeredServiceFour.Type,
                            offeredServiceFour.ModuleType,
                            offeredServiceFour.ValidFrom,
                            offeredServiceFour.ValidTo);

                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to insert the offered service record for occurrence Four.");
                        }
                    }
                }

                // Occurrence five, fields 30 to 34, is the last service block.
                if (!string.IsNullOrEmpty(ProviderServiceOccurrenceFive))
                {
                    //Get the provider service record Id based on the service interchange code
                    var interchangeOccFiveExists = db.ServiceInterchanges
                        .Where(interchange => interchange.InterchangeCode == ProviderServiceOccurrenceFive)
                        .Any();

                    if (!interchangeOccFiveExists)
                    {
                        return Result<bool>.Failure("Service Interchange code '" + ProviderServiceOccurrenceFive + "' is not associated with any supported service. ");
                    }

                    var providerServiceRecordIdFive = db.ServiceInterchanges
                        .Where(interchange => interchange.InterchangeCode == ProviderServiceOccurrenceFive)
                        .Select(interchange => interchange.RecordId)
                        .FirstOrDefault();

                    if (providerServiceRecordIdFive == 0)
                    {
                        return Result<bool>.Failure("Service Interchange code '" + ProviderServiceOccurrenceFive + "' does not have a valid RecordId associated with it. ");
                    }

                    var serviceIdExists = db.SupportedServices.Any(service => service.Id == providerServiceRecordIdFive);
                    if (!serviceIdExists)
                    {
                        return Result<bool>.Failure($"Service Interchange code '{providerServiceRecordIdFive}' exists, but no valid service is associated with it. ");
                    }

                    // Empty dates in this group fall back to 1 April 2000 and 31 March 2099, as in
                    // the other groups.
                    var offeredServiceFive = new OfferedService
                    {
                        ProviderId = provider1.Id,
                        HospitalId = provider1.HospitalId,
                        Occurrence = 1,
                        ProviderServiceId = providerServiceRecordIdFive,
                        Type = db.Maintenances
                                .Where(m => (m.ValidateCode != null && m.ValidateCode.Equals(ProviderServiceTypeOccFive)) || (m.ValidateDescription != null && m.ValidateDescription.Equals(ProviderServiceTypeOccFive)))
                                .FirstOrDefault()?.Id ?? 0,  //Provider Service Type (e.g Hospital Based, Supporting) OPTIONAL
                        ModuleType = ProviderServiceModuleTypeOccFive == "DAD" ? 10000 : ProviderServiceModuleTypeOccFive == "NACRS" ? 30000 : 0,
                        ValidFrom = string.IsNullOrWhiteSpace(ProviderServiceValidFromOccFive) ? new DateTime(2000, 04, 01) : DateTime.Parse(ProviderServiceValidFromOccFive),
                        ValidTo = string.IsNullOrWhiteSpace(ProviderValidToOccFive) ? new DateTime(2099, 03, 31) : DateTime.Parse(ProviderValidToOccFive)
                    };

                    var providerServiceFiveQuery = db.OfferedServices
                        .Where(s =>
                            s.ProviderId == offeredServiceFive.ProviderId &&
                            s.Type == offeredServiceFive.Type);

                    // The shift rules are the same as before; only this group's Type drives them.
                    if (providerServiceFiveQuery.Any())
                    {
                        var otherServiceOne = db.Maintenances
                        .Where(m => m.LookUpID != null && m.LookUpID.Equals("DefaultPrvdrServ")
                        && m.ValidateDescription != null && m.ValidateDescription.Equals("Other Service 1"))
                        .FirstOrDefault()?.Id;

                        var otherServiceTwo = db.Maintenances
                        .Where(m => m.LookUpID != null && m.LookUpID.Equals("DefaultPrvdrServ")
                         && m.ValidateDescription != null && m.ValidateDescription.Equals("Other Service 2"))
                        .FirstOrDefault()?.Id;

                        foreach (var serviceToUpdate in providerServiceFiveQuery)
                        {
                            if (serviceToUpdate.Type == otherServiceTwo)
                            {
                                serviceToUpdate.Type = 0;
                            }
                            else if (serviceToUpdate.Type == otherServiceOne)
                            {
                                serviceToUpdate.Type = otherServiceTwo;
                            }
                            else if (serviceToUpdate.Type == offeredServiceFive.Type)
                            {
                                serviceToUpdate.Type = otherServiceOne;
                            }
                        }

                        db.SaveChanges();
                    }

                    var providerServiceOccFive = db.OfferedServices
                        .FirstOrDefault(s =>
                        s.ProviderId == offeredServiceFive.ProviderId &&
                        s.ProviderServiceId == offeredServiceFive.ProviderServiceId &&
                        s.Occurrence == offeredServiceFive.Occurrence);

                    // An existing row is updated in place; otherwise a new one is inserted.
                    if (providerServiceOccFive != null)
                    {
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "UPDATE LU_ProviderServiceList SET HospitalId = {0}, Type = {1}, ModuleType = {2}, ValidFrom = {3}, ValidTo = {4} WHERE ProviderId = {5} AND ProviderServiceId = {6} AND Occurrence = {7}",
                            offeredServiceFive.HospitalId,
                            offeredServiceFive.Type,
                            offeredServiceFive.ModuleType,
                            offeredServiceFive.ValidFrom,
                            offeredServiceFive.ValidTo,
                            offeredServiceFive.ProviderId,
                            offeredServiceFive.ProviderServiceId,
                            offeredServiceFive.Occurrence);

                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to update the offered service record for occurrence Five.");
                        }
                    }
                    else
                    {
                        var rowsAffected = db.Database.ExecuteSqlRaw(
                            "INSERT INTO LU_ProviderServiceList (ProviderId, HospitalId, Occurrence, ProviderServiceId, Type, ModuleType, ValidFrom, ValidTo) " +
                            "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})",
                            offeredServiceFive.ProviderId,
                            offeredServiceFive.HospitalId,
                            offeredServiceFive.Occurrence,
                            offeredServiceFive.ProviderServiceId,
                            offeredServiceFive.Type,
                            offeredServiceFive.ModuleType,
                            offeredServiceFive.ValidFrom,
                            offeredServiceFive.ValidTo);

                        // A row count other than 1 from this insert is the last Failure this block
                        // can return.
                        if (rowsAffected != 1)
                        {
                            return Result<bool>.Failure("Failed to insert the offered service record for occurrence Five.");
                        }
                    }
                }
                // This saves any tracked changes still pending. The raw SQL statements have
                // already run and do not depend on this call.
                db.SaveChanges();
                // Success(true) is returned only after every present step has finished; every
                // other outcome leaves through a Failure.
                return Result<bool>.Success(true);
            }
        }
        catch (Exception ex)
        {
            // Exceptions from parsing, DateTime.Parse or the database become a Failure carrying
            // only the exception message, and rows saved before the exception stay stored.
            return Result<bool>.Failure(ex.Message);
        }
    }
}
