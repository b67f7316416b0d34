/*
 * Handles the follow-up actions after a save from the flags returned by module.PostSave. It may
 * queue HL7 output, then offers the CJRR, locator and deficiency windows in that order, with at
 * most one of them opened, and ends with the auto-launch report check.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs;

internal static class cRecordSavePost
{
    public static void Execute(IModule module)
    {
        if (module == null)
        {
            return;
        }

        Boolean cjrrWindowShowing = false;

        IOperationElement operationElement = module.PostSave();

        // HL7 output is queued without asking the user.
        if (operationElement[eOperationElement.HL7OutSend]) { cTEMP_CreateQueueHL7Out.Execute(module); }

        // If the CJRR build fails, the method returns here, so the locator, deficiency and
        // auto-launch report steps are skipped.
        if (operationElement[eOperationElement.LaunchCJRR] && cShowMessageWindow.Execute(eMessageType.Question, "Do you want to Create, Update, Recover, and/or Delete the CJRR Records?") == eMessageResponse.Yes) { cLaunchCJRR launchCJRR = new cLaunchCJRR(); if (!launchCJRR.Build(module.ModuleDataAccess.RecordKey, 0)) { return; } cShowCJRRVisitLinkWindow.Execute(module, launchCJRR); cjrrWindowShowing = true; }
        // cjrrWindowShowing is set by either the CJRR window or the locator, so once one opens the
        // later prompts are not shown.
        if (operationElement[eOperationElement.LaunchLocator])
            if (!cjrrWindowShowing)
                if (cShowMessageWindow.Execute(eMessageType.Question, "Do you want to Create a Chart Locator?") == eMessageResponse.Yes)
                { cLaunchLocator.Execute(module); cjrrWindowShowing = true; }
        if (operationElement[eOperationElement.LaunchDeficiency])
            if (!cjrrWindowShowing)
                if (cShowMessageWindow.Execute(eMessageType.Question, "Do you want to Create a Chart Deficiency?") == eMessageResponse.Yes)
                    cLaunchDeficiency.Execute(module);
        // The false argument marks the save path, as opposed to the fill path in cRecordFillPost.
        cCheckAutoLaunchReport.Execute(module, false);
    }
}
