/*
 * Registers, for each assessment code in the B, C, D and E groups, the record items that an edits
 * object is subscribed to. Each registration is one Subscribe call that passes four things: the
 * parent IEdits, an item key string, a lambda selecting the matching member of the edits object,
 * and the literal false. The methods keep no state of their own and return nothing, so their only
 * effect is the sequence of Subscribe calls, made top to bottom. Every B, C and D method registers
 * A0050 then C1406. Every E1 method registers those two and then E2_C1360 and E2_C1361.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules.CCRS.Edits
{
	public partial class CcrsEditsFactory : IEditsFactory
	{


        #region ASSESSMENT CODE B2a - Expedited Discharge Return With Nursing Home Readmission

        /// <summary>
        /// Makes two Subscribe calls on the same parent and has no branching, so both calls happen
        /// every time the method runs. It returns nothing. A null parent is not checked here and
        /// goes straight to Subscribe.
        /// </summary>
        private void B2a(IEdits parent)
        {
            #region Section A:  Identification

            #region B-2a.1-ID

            #region MDS Items Ordered for Edit B-2a.1-ID
            // The key string and the lambda must stay paired: the key equals the suffix of the
            // selected member, so A0050 goes with ResidentIsNotComatose_A0050. The compiler checks
            // the member name inside the lambda but not the string, so a mistyped key still
            // compiles and silently mismatches the pair.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            // Second registration, with key C1406 selecting ResidentIsComatose_C1406. This method
            // does not run the lambda; it only hands it to Subscribe, and the edits parameter
            // exists only inside that lambda.
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion



            #endregion
        }
        #endregion



        #region ASSESSMENT CODE B2b - Expedited Discharge Return Without Nursing Home Readmission

        /// <summary>
        /// Same body as B2a: same parent, the same two keys in the same order, and the same
        /// trailing false. Because each assessment code has its own method, an item added here
        /// affects only B2b.
        /// </summary>
        private void B2b(IEdits parent)
        {
            #region Section A:  Identification

            #region B-2b.1-ID

            #region MDS Items Ordered for Edit B-2b.1-ID
            // Statements run in written order, so within this method A0050 is always subscribed
            // before C1406. Anything that depends on the order of subscriptions sees that
            // sequence.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion




        #region ASSESSMENT CODE B3All

        /// <summary>
        /// B3All is a separate entry even though its body matches B3a through B3d. Editing this
        /// method leaves those subcodes unchanged, and editing any of them leaves B3All unchanged.
        /// </summary>
        private void B3All(IEdits parent)
        {
            #region Section A:  Identification
            #region B-3All.1-ID

            #region MDS Items Ordered for Edit B-3All.1-ID
            // The third argument is the literal false in every Subscribe call in this file. A
            // registration that needs a different value must pass it explicitly, because no method
            // here varies it.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion


        #region ASSESSMENT CODE B3a - Expedited Assessment for Transferring and Discharging Resident

        /// <summary>
        /// Two registrations and no other logic. The lambda parameter edits is unrelated to parent;
        /// its type is whatever Subscribe declares for its selector.
        /// </summary>
        private void B3a(IEdits parent)
        {
            #region Section A:  Identification
            #region B-3a.1-ID

            #region MDS Items Ordered for Edit B-3a.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            // Keep this call after the A0050 call if the order matters to Subscribe's consumers.
            // Every method in the file uses the A0050, C1406 sequence.
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion

        #region ASSESSMENT CODE B3b - Expedited Discharge with Return not Anticipated

        /// <summary>
        /// To add an item for B3b alone, append another Subscribe call with a key string and a
        /// selector whose member suffix matches that key. The other codes need no change.
        /// </summary>
        private void B3b(IEdits parent)
        {
            #region Section A:  Identification
            #region B-3b.1-ID

            #region MDS Items Ordered for Edit B-3b.1-ID
            // Same A0050 registration as every other method here. Renaming
            // ResidentIsNotComatose_A0050 would break this lambda at compile time, but changing
            // the key string would not.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion


        #region ASSESSMENT CODE B3c - SNF Quarterly Review Assessment for Long-Stay Resident

        /// <summary>
        /// Registers A0050 and C1406 for B3c. The parent argument is passed through unchanged to
        /// each call, and the method keeps no reference to it after returning.
        /// </summary>
        private void B3c(IEdits parent)
        {
            #region Section A:  Identification
            #region B-3c.1-ID

            #region MDS Items Ordered for Edit B-3c.1-ID
            // A0050 first, as everywhere in this file.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion


        #region ASSESSMENT CODE B3d - SNF Interim Payment Assessment for Long-Stay Resident

        /// <summary>
        /// The two calls are separate statements. If the first Subscribe call throws, the exception
        /// leaves the method before the C1406 registration is made for this parent.
        /// </summary>
        private void B3d(IEdits parent)
        {
            #region Section A:  Identification
            #region B-3d.1-ID

            #region MDS Items Ordered for Edit B-3d.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            // C1406 registration for B3d, paired with the ResidentIsComatose_C1406 selector.
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion



        #region ASSESSMENT CODE B4 - Significant Change in Status Assessment

        /// <summary>
        /// Two registrations for B4, in the fixed A0050, C1406 order.
        /// </summary>
        private void B4(IEdits parent)
        {
            #region Section A:  Identification
            #region B-4.1-ID

            #region MDS Items Ordered for Edit B-4.1-ID
            // The two members selected in this method are keyed to different items. Swapping the
            // lambdas between the two calls would still compile, but each key would then point at
            // the other item's member.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion




        #region ASSESSMENT CODE B5a - Change of Therapy: Therapy is Added

        /// <summary>
        /// B5a through B5f each have their own method with an identical two-item body. Each
        /// change-of-therapy subcode can therefore gain or lose items without affecting its
        /// siblings.
        /// </summary>
        private void B5a(IEdits parent)
        {
            #region Section A:  Identification
            #region B-5a.1-ID

            #region MDS Items Ordered for Edit B-5a.1-ID
            // A0050 comes first, matching B5a's siblings.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion

        #region ASSESSMENT CODE B5b - Change of Therapy: Therapy is Discontinued

        /// <summary>
        /// Identical registrations to B5a. Only the method, and so the code it serves, differs.
        /// </summary>
        private void B5b(IEdits parent)
        {
            #region Section A:  Identification
            #region B-5b.1-ID

            #region MDS Items Ordered for Edit B-5b.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            // C1406 is the second and last item for this code.
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion

        #region ASSESSMENT CODE B5c - Change of Therapy:  Therapy has Changed in Amount of Time and is not Having the Desired Effect

        /// <summary>
        /// Same two Subscribe calls. No value from parent is read here; it is only forwarded.
        /// </summary>
        private void B5c(IEdits parent)
        {
            #region Section A:  Identification
            #region B-5c.1-ID

            #region MDS Items Ordered for Edit B-5c.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion

        #region ASSESSMENT CODE B5d - Change of Therapy:  Therapy has Changed in Amount of Time and is having the Desired Effect

        /// <summary>
        /// Same A0050 and C1406 pair. The method has no parameters besides parent and no result, so
        /// every call of it behaves the same way.
        /// </summary>
        private void B5d(IEdits parent)
        {
            #region Section A:  Identification
            #region B-5d.1-ID

            #region MDS Items Ordered for Edit B-5d.1-ID
            // Each lambda is a fresh expression per call. Nothing is cached or shared between the
            // two registrations in this method.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion

        #region ASSESSMENT CODE B5e - Change of Therapy:  Residual

        /// <summary>
        /// Registers the common pair for B5e.
        /// </summary>
        private void B5e(IEdits parent)
        {
            #region Section A:  Identification
            #region B-5e.1-ID

            #region MDS Items Ordered for Edit B-5e.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion

        #region ASSESSMENT CODE B5f - Change of Therapy:  Discharged/Expired/No Longer Receiving Therapy

        /// <summary>
        /// Registers the common pair for B5f, the last of the B5 subcodes in this file.
        /// </summary>
        private void B5f(IEdits parent)
        {
            #region Section A:  Identification
            #region B-5f.1-ID

            #region MDS Items Ordered for Edit B-5f.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            // Closing registration for B5f, keyed C1406.
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion


        #region ASSESSMENT CODE B6 - Correction of a MDS Entry or Completion of a Deferment

        /// <summary>
        /// Registers A0050 and C1406 for B6, the last B-group method. It uses exactly the same
        /// calls as the rest of the group.
        /// </summary>
        private void B6(IEdits parent)
        {
            #region Section A:  Identification
            #region B-6.1-ID

            #region MDS Items Ordered for Edit B-6.1-ID
            // A0050 with its matching selector.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion


            #endregion
        }
        #endregion





        #region ASSESSMENT CODE C1 - Discharge Assessment - Return Anticipated

        /// <summary>
        /// The C-group methods repeat the B-group pattern exactly: A0050 then C1406, each with
        /// false.
        /// </summary>
        private void C1(IEdits parent)
        {
            #region Section A:  Identification
            #region C-1.1-ID

            #region MDS Items Ordered for Edit C-1.1-ID
            // Same key-to-member pairing as the B group. Changing the key here changes it only for
            // C1.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE C2All

        /// <summary>
        /// C2All is its own entry alongside C2a, C2b and C2c. A change to one does not carry over
        /// to the others.
        /// </summary>
        private void C2All(IEdits parent)
        {
            #region Section A:  Identification
            #region C-2All.1-ID

            #region MDS Items Ordered for Edit C-2All.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE C2a - Death in Facility - Entry 

        /// <summary>
        /// Two registrations for C2a.
        /// </summary>
        private void C2a(IEdits parent)
        {
            #region Section A:  Identification
            #region C-2a.1-ID

            #region MDS Items Ordered for Edit C-2a.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE C2b - Discharge Assessment - Return Not Anticipated Entry 

        /// <summary>
        /// Two registrations for C2b, identical to C2a's.
        /// </summary>
        private void C2b(IEdits parent)
        {
            #region Section A:  Identification
            #region C-2b.1-ID

            #region MDS Items Ordered for Edit C-2b.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE C2c - SPARC NJ – CARE Tool - Discharge Assessment - Return Not Anticipated

        /// <summary>
        /// Two registrations for C2c. The method name, not the body, is what distinguishes it from
        /// the other C2 methods.
        /// </summary>
        private void C2c(IEdits parent)
        {
            #region Section A:  Identification
            #region C-2c.1-ID

            #region MDS Items Ordered for Edit C-2c.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE C3All

        /// <summary>
        /// C3All sits beside the lettered C3 subcodes and has the same body as each of them.
        /// </summary>
        private void C3All(IEdits parent)
        {
            #region Section A:  Identification
            #region C-3All.1-ID

            #region MDS Items Ordered for Edit C-3All.1-ID
            // A0050 is the first item for C3All.
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE C3a - Discharge Assessment - Return Not Anticipated

        /// <summary>
        /// Same A0050, C1406 pair for C3a.
        /// </summary>
        private void C3a(IEdits parent)
        {
            #region Section A:  Identification
            #region C-3a.1-ID

            #region MDS Items Ordered for Edit C-3a.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion

        #region ASSESSMENT CODE C3b - SNF-EVRINEX Dead on Arrival Record

        /// <summary>
        /// Same pair for C3b.
        /// </summary>
        private void C3b(IEdits parent)
        {
            #region Section A:  Identification
            #region C-3b.1-ID

            #region MDS Items Ordered for Edit C-3b.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE C3c - SNF-EVRINEX Death in Facility

        /// <summary>
        /// Same pair for C3c.
        /// </summary>
        private void C3c(IEdits parent)
        {
            #region Section A:  Identification
            #region C-3c.1-ID

            #region MDS Items Ordered for Edit C-3c.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE C3d - End-of-Life Assessment – REVISED 

        /// <summary>
        /// Same pair for C3d.
        /// </summary>
        private void C3d(IEdits parent)
        {
            #region Section A:  Identification
            #region C-3d.1-ID

            #region MDS Items Ordered for Edit C-3d.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE C3e - SNF-EVRINEX For Percutaneous Endoscopic Gastrostomy (PEG) Tube Withdrawal

        /// <summary>
        /// Same pair for C3e.
        /// </summary>
        private void C3e(IEdits parent)
        {
            #region Section A:  Identification
            #region C-3e.1-ID

            #region MDS Items Ordered for Edit C-3e.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE C3f - Withdrawal Assessment – Return Not Anticipated

        /// <summary>
        /// Same pair for C3f, the last lettered C3 subcode here.
        /// </summary>
        private void C3f(IEdits parent)
        {
            #region Section A:  Identification
            #region C-3f.1-ID

            #region MDS Items Ordered for Edit C-3f.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE C4 - Clinical OASIS

        /// <summary>
        /// Registers A0050 and C1406 for C4. There is no conditional logic, so the registrations do
        /// not depend on anything in parent.
        /// </summary>
        private void C4(IEdits parent)
        {
            #region Section A:  Identification
            #region C-4.1-ID

            #region MDS Items Ordered for Edit C-4.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE C5 - Clinical MDS 3.0 - Proxy

        /// <summary>
        /// Registers the common pair for C5.
        /// </summary>
        private void C5(IEdits parent)
        {
            #region Section A:  Identification
            #region C-5.1-ID

            #region MDS Items Ordered for Edit C-5.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE C6 - Correction of CCRS Entry or Completion of a Deferment

        /// <summary>
        /// Registers the common pair for C6.
        /// </summary>
        private void C6(IEdits parent)
        {
            #region Section A:  Identification
            #region C-6.1-ID

            #region MDS Items Ordered for Edit C-6.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE C7 - Discharge Tracking Record

        /// <summary>
        /// Registers the common pair for C7, the last C-group method.
        /// </summary>
        private void C7(IEdits parent)
        {
            #region Section A:  Identification
            #region C-7.1-ID

            #region MDS Items Ordered for Edit C-7.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            // C1406 closes the C group's registrations.
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion
        #region ASSESSMENT CODE D1 - Discharge ? Return Anticipated - A

        /// <summary>
        /// The D-group methods also register only A0050 and C1406, in that order, with false.
        /// </summary>
        private void D1(IEdits parent)
        {
            #region Section A:  Identification
            #region D-1.1-ID

            #region MDS Items Ordered for Edit D-1.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE D2a - Death in Facility Tracking Record ? Entry

        /// <summary>
        /// Same two registrations for D2a.
        /// </summary>
        private void D2a(IEdits parent)
        {
            #region Section A:  Identification
            #region D-2a.1-ID

            #region MDS Items Ordered for Edit D-2a.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE D2b - Death in Facility Tracking Record - SNFVPP ? Entry

        /// <summary>
        /// Same two registrations for D2b.
        /// </summary>
        private void D2b(IEdits parent)
        {
            #region Section A:  Identification
            #region D-2b.1-ID

            #region MDS Items Ordered for Edit D-2b.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE D3 - Potentially Preventable 30-Day Post-Hospital Discharge Case Record

        /// <summary>
        /// Same two registrations for D3, the last method before the E group, whose methods add
        /// more items.
        /// </summary>
        private void D3(IEdits parent)
        {
            #region Section A:  Identification
            #region D-3.1-ID

            #region MDS Items Ordered for Edit D-3.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE E1a - Face to Face Encounter – Essential Elements 1-12

        /// <summary>
        /// The E1 codes extend the common pair with E2_C1360 and E2_C1361, for four Subscribe calls
        /// in total. The shared pair still comes first, so the two extra items are registered after
        /// A0050 and C1406.
        /// </summary>
        private void E1a(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1a.1-ID

            #region MDS Items Ordered for Edit E-1a.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            // The key E2_C1360 carries an E2_ prefix that the A0050 and C1406 keys lack. The full
            // string, prefix included, must match the suffix of ResidentMood_E2_C1360 for the pair
            // to line up.
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            // Last registration for E1a, keyed E2_C1361 and selecting MoodPersistence_E2_C1361.
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE E1b - Face to Face Encounter – Essential Elements 1-12 and Clinical Record – REVISED

        /// <summary>
        /// Same four registrations as E1a, in the same order.
        /// </summary>
        private void E1b(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1b.1-ID

            #region MDS Items Ordered for Edit E-1b.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            // E2_C1360 is third, after the common pair.
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE E1c - Face-To-Face Encounter - With Home Care Services

        /// <summary>
        /// Four registrations for E1c, identical to the other E1 methods.
        /// </summary>
        private void E1c(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1c.1-ID

            #region MDS Items Ordered for Edit E-1c.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE E1d - Face-to-Face Encounter –With Restricted Medicare Payment Code Determination -- REVISED

        /// <summary>
        /// Four registrations for E1d. If one E1 code needs a different item set, only its own
        /// method changes.
        /// </summary>
        private void E1d(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1d.1-ID

            #region MDS Items Ordered for Edit E-1d.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE E1e - Face-To-Face Encounter - Homecoming Record 

        /// <summary>
        /// Four registrations for E1e.
        /// </summary>
        private void E1e(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1e.1-ID

            #region MDS Items Ordered for Edit E-1e.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE E1f - Face to Face Visit - With Geriatric Fee Schedule

        /// <summary>
        /// Four registrations for E1f.
        /// </summary>
        private void E1f(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1f.1-ID

            #region MDS Items Ordered for Edit E-1f.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE E1g - Face-To-Face Encounter - With Shared Visit Agreement

        /// <summary>
        /// Four registrations for E1g.
        /// </summary>
        private void E1g(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1g.1-ID

            #region MDS Items Ordered for Edit E-1g.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE E1h - Face-To-Face Encounter - EVRINEX Alternate Payment Assessment

        /// <summary>
        /// Four registrations for E1h.
        /// </summary>
        private void E1h(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1h.1-ID

            #region MDS Items Ordered for Edit E-1h.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE E1i - Face-to-Face Encounter - Return Anticipated

        /// <summary>
        /// Four registrations for E1i.
        /// </summary>
        private void E1i(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1i.1-ID

            #region MDS Items Ordered for Edit E-1i.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE E1j - Face-to-Face Encounter - Return Not Anticipated

        /// <summary>
        /// Four registrations for E1j.
        /// </summary>
        private void E1j(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1j.1-ID

            #region MDS Items Ordered for Edit E-1j.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE E1k - NJ - 1115 Waiver Face-To-Face Encounter – Essential Elements 1-14

        /// <summary>
        /// Four registrations for E1k.
        /// </summary>
        private void E1k(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1k.1-ID

            #region MDS Items Ordered for Edit E-1k.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE E1l - NJ - 1115 Waiver Face-To-Face Encounter – With Restricted Medicare Payment Code Determination

        /// <summary>
        /// Four registrations for E1l.
        /// </summary>
        private void E1l(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1l.1-ID

            #region MDS Items Ordered for Edit E-1l.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion




        #region ASSESSMENT CODE E1m - NJ - 1115 Waiver Face-To-Face Encounter - With Home Care Services

        /// <summary>
        /// Four registrations for E1m.
        /// </summary>
        private void E1m(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1m.1-ID

            #region MDS Items Ordered for Edit E-1m.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion


        #region ASSESSMENT CODE E1n - NJ - 1115 Waiver Face-To-Face Encounter - With Shared Visit Agreement

        /// <summary>
        /// Four registrations for E1n.
        /// </summary>
        private void E1n(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1n.1-ID

            #region MDS Items Ordered for Edit E-1n.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion



        #region ASSESSMENT CODE E1o - NJ - 1115 Waiver Face-To-Face Encounter - Return Anticipated

        /// <summary>
        /// Four registrations for E1o, the last method in the file. Like every E1 method, it makes
        /// the E2_C1360 call before the E2_C1361 call.
        /// </summary>
        private void E1o(IEdits parent)
        {
            #region Section A:  Identification
            #region E-1o.1-ID

            #region MDS Items Ordered for Edit E-1o.1-ID
            Subscribe(parent, "A0050",
                           edits => edits.ResidentIsNotComatose_A0050, false);
            Subscribe(parent, "C1406",
                           edits => edits.ResidentIsComatose_C1406, false);
            Subscribe(parent, "E2_C1360",                          //E2_C1360
                           edits => edits.ResidentMood_E2_C1360, false);
            // Final Subscribe call of the file, keyed E2_C1361 and matched to
            // MoodPersistence_E2_C1361.
            Subscribe(parent, "E2_C1361",                          //E2_C1361
                           edits => edits.MoodPersistence_E2_C1361, false);
            #endregion
            #endregion

            #endregion
        }
        #endregion

    }
}
