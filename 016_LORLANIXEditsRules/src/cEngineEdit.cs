/*
 * Catalog-driven edit that checks one record's module against a single condition and reports a
 * message when that condition fires. The constructor fetches the condition from the catalog by
 * rule type: 1 means a field condition and 2 a logical one, each keyed as "K" plus the rule ID.
 * Validate first filters on the record's regional and hospital links and on its search date. It
 * then either adds a message listing the condition's fields or records the key as not applicable.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
  public class cEngineEdit : IEngineEdit
  {
    private bool disposed;

    public cEngineEdit(IModule module, IEngineEditCatalog engineEditCatalog, long key, string editName, eMessageType messageType, string message, int ruleType, int ruleID, string validFrom, string validTo) {
      Module = module;

      RegionalLinks = new cEMTRegionalLinks();
      HospitalLinks = new cEMTHospitalLinks();

      Key = key;
      // Key 42, for example, gives message key "K42". The same "K" prefix forms the catalog keys
      // for rule IDs below.
      MessageKey = "K" + key;
      EditName = editName;
      EditType = messageType;
      Message = message;
      RuleType = ruleType;
      RuleID = ruleID;
      // Dates that fail IsDate leave a bound empty, which switches off the date window in
      // Validate.
      ValidFrom = ""; ValidTo = "";

      if (cCommonMethods.IsDate(validFrom)) { ValidFrom = validFrom; }
      if (cCommonMethods.IsDate(validTo)) { ValidTo = validTo; }
      // Any other rule type leaves both conditions null, so once the filters pass, Validate always
      // ends by marking the key not applicable.
      if(RuleType == 1  ) { 
        FieldCondition = engineEditCatalog.GetFieldCondition("K" + RuleID);
      } else {
        if (RuleType == 2) { LogicalCondition = engineEditCatalog.GetLogicalCondition("K" + RuleID); }
      }
    }

    ~cEngineEdit() {
      Dispose(false);
    }

    private IFieldCondition FieldCondition { get; set; }
    private ILogicalCondition LogicalCondition { get; set; }
    public IEMTProfileLinks RegionalLinks { get; private set; }
    public IEMTProfileLinks HospitalLinks { get; private set; }

    public long Key { get; private set; }
    public string MessageKey { get; private set; }
    public string EditName { get; private set; }
    public eMessageType EditType { get; private set; }
    public string Message { get; private set; }
    public int RuleType { get; private set; }
    public int RuleID { get; private set; }
    public string ValidFrom { get; private set; }
    public string ValidTo { get; private set; }
    public IModule Module { get; protected set; }
    public bool ExternalOccurrence { get; protected set; }

    public void Validate(int occurrenceNumber, IMessages messages) {

      bool regionalLinkValid = RegionalLinks.IsValidLink(Module.ModuleElement.RecordElement.RegionalLink);
      bool hospitalLinkValid = HospitalLinks.IsValidLink(Module.ModuleElement.RecordElement.HospitalLink);

      // If either link is rejected, the edit returns without adding anything, not even a
      // not-applicable key.
      if (regionalLinkValid == false || hospitalLinkValid == false ) { return; }

      var caseSearchDate = cCommonMethods.FormatDateDataType(Module.ModuleElement.RecordElement.SearchDate);

      // The window applies only when both bounds are valid dates. With either bound missing, the
      // record is checked whatever its date.
      if (cCommonMethods.IsDate(ValidFrom) && cCommonMethods.IsDate(ValidTo)) {
        // The record is skipped silently when the comparison with ValidFrom is positive or the
        // comparison with ValidTo is negative.
        if (cCommonMethods.DateDiffCompare(caseSearchDate, ValidFrom) > 0 ||
            cCommonMethods.DateDiffCompare(caseSearchDate, ValidTo) < 0) {
          return;
        }
        
      }

      // The message is built up front but added at most once, because each branch that adds it
      // returns straight away.
      var message = new cMessage(EditType, MessageKey, "", Message);

      // If the field condition does not fire, control falls through to the logical condition.
      if (FieldCondition != null) { 
        if (FieldCondition.Validate(false, occurrenceNumber)) {
          // Each field the condition reports is attached with its key, header and display value.
          foreach (var field in FieldCondition.EngineFieldEdits()) { message.MessageFields.Include(new cMessageField(field.FieldKey, field.UserHeader, field.DisplayValue)); }
          messages.Include(message);
          return;
        }
      }

      if (LogicalCondition != null) { 
        if (LogicalCondition.Validate(false, occurrenceNumber)) {
          foreach (var field in LogicalCondition.EngineFieldEdits()) { message.MessageFields.Include(new cMessageField(field.FieldKey, field.UserHeader, field.DisplayValue)); }
          messages.Include(message);
          return;
        }
      }

      // Reached when neither condition fires or none is set, so the key is recorded instead of
      // being dropped without trace.
      messages.AddNotApplicableMessageKey(MessageKey);
    }

    /// <summary>
    /// When a field condition exists, only it is consulted. Otherwise the logical condition is
    /// used, and with neither, false is returned.
    /// </summary>
    public bool ContainsField(string fieldKey) {
      if (FieldCondition != null) { return FieldCondition.ContainsField(fieldKey);  }
      if (LogicalCondition!= null) { return LogicalCondition.ContainsField(fieldKey); }
      return false;
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Explicit disposal releases the module and disposes whichever condition is held, while the
    /// finalizer path only sets the flag.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if (disposed) { return; }

      if (disposing) {
        Module = null;
        if (FieldCondition != null) { FieldCondition.Dispose(); FieldCondition = null; }
        if (LogicalCondition != null) { LogicalCondition.Dispose(); LogicalCondition = null; }
      }

      disposed = true;
    }

  }
}
