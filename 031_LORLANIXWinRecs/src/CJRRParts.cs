/*
 * Groups seven CJRRPart controls for one joint and component pair. Build, Keep and Clear pass that
 * pair to each part, with part numbers 1 to 7 fixed by position. Events from every part are
 * re-raised unchanged through this control's own events, so a parent subscribes once instead of
 * seven times. Navigate and UpdateLookUpDescription choose a single part to act on from an
 * occurrence number or a part number.
 */
using LORLANIX.ClassInterfaces;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public partial class CJRRParts : UserControl
    {
        #region Constructors

        /// <summary>
        /// All seven parts share the same three handlers, and no sender is passed on. A subscriber
        /// can tell which part raised an event only from the field element or input box it
        /// receives.
        /// </summary>
        public CJRRParts()
        {
            InitializeComponent();
            cjrrPart1.ExecuteLookUp += new ExecuteLookUpEvent(cjrrPart_ExecuteLookUp);
            cjrrPart2.ExecuteLookUp += new ExecuteLookUpEvent(cjrrPart_ExecuteLookUp);
            cjrrPart3.ExecuteLookUp += new ExecuteLookUpEvent(cjrrPart_ExecuteLookUp);
            cjrrPart4.ExecuteLookUp += new ExecuteLookUpEvent(cjrrPart_ExecuteLookUp);
            cjrrPart5.ExecuteLookUp += new ExecuteLookUpEvent(cjrrPart_ExecuteLookUp);
            cjrrPart6.ExecuteLookUp += new ExecuteLookUpEvent(cjrrPart_ExecuteLookUp);
            cjrrPart7.ExecuteLookUp += new ExecuteLookUpEvent(cjrrPart_ExecuteLookUp);
            cjrrPart1.CJRRFieldChange += new CJRRFieldChangeEvent(cjrrPart_CJRRFieldChange);
            cjrrPart2.CJRRFieldChange += new CJRRFieldChangeEvent(cjrrPart_CJRRFieldChange);
            cjrrPart3.CJRRFieldChange += new CJRRFieldChangeEvent(cjrrPart_CJRRFieldChange);
            cjrrPart4.CJRRFieldChange += new CJRRFieldChangeEvent(cjrrPart_CJRRFieldChange);
            cjrrPart5.CJRRFieldChange += new CJRRFieldChangeEvent(cjrrPart_CJRRFieldChange);
            cjrrPart6.CJRRFieldChange += new CJRRFieldChangeEvent(cjrrPart_CJRRFieldChange);
            cjrrPart7.CJRRFieldChange += new CJRRFieldChangeEvent(cjrrPart_CJRRFieldChange);
            cjrrPart1.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(cjrrPart_CJRRFieldValueChange);
            cjrrPart2.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(cjrrPart_CJRRFieldValueChange);
            cjrrPart3.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(cjrrPart_CJRRFieldValueChange);
            cjrrPart4.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(cjrrPart_CJRRFieldValueChange);
            cjrrPart5.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(cjrrPart_CJRRFieldValueChange);
            cjrrPart6.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(cjrrPart_CJRRFieldValueChange);
            cjrrPart7.CJRRFieldValueChange += new CJRRFieldValueChangeEvent(cjrrPart_CJRRFieldValueChange);
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Re-raised exactly as the inner parts raise them, with the same arguments.
        /// </summary>
        public event CJRRFieldChangeEvent CJRRFieldChange;
        public event CJRRFieldValueChangeEvent CJRRFieldValueChange;
        public event ExecuteLookUpEvent ExecuteLookUp;

        #endregion Events

        #region Methods

        /// <summary>
        /// The fixed part numbers give consecutive element indexes. For example, joint 1 and
        /// component 2 bind the parts to occurrences 8 through 14.
        /// </summary>
        public void Build(ICoreController coreController, IModule module, int jointOccurrence, int componentOccurrence)
        {
            cjrrPart1.Build(coreController, module, jointOccurrence, componentOccurrence, 1);
            cjrrPart2.Build(coreController, module, jointOccurrence, componentOccurrence, 2);
            cjrrPart3.Build(coreController, module, jointOccurrence, componentOccurrence, 3);
            cjrrPart4.Build(coreController, module, jointOccurrence, componentOccurrence, 4);
            cjrrPart5.Build(coreController, module, jointOccurrence, componentOccurrence, 5);
            cjrrPart6.Build(coreController, module, jointOccurrence, componentOccurrence, 6);
            cjrrPart7.Build(coreController, module, jointOccurrence, componentOccurrence, 7);
        }

        /// <summary>
        /// Each part catches its own exceptions in Keep, so a failure in one part does not stop the
        /// parts after it from being kept.
        /// </summary>
        public void Keep(IModule module, int jointOccurrence, int componentOccurrence)
        {
            cjrrPart1.Keep(module, jointOccurrence, componentOccurrence, 1);
            cjrrPart2.Keep(module, jointOccurrence, componentOccurrence, 2);
            cjrrPart3.Keep(module, jointOccurrence, componentOccurrence, 3);
            cjrrPart4.Keep(module, jointOccurrence, componentOccurrence, 4);
            cjrrPart5.Keep(module, jointOccurrence, componentOccurrence, 5);
            cjrrPart6.Keep(module, jointOccurrence, componentOccurrence, 6);
            cjrrPart7.Keep(module, jointOccurrence, componentOccurrence, 7);
        }

        /// <summary>
        /// Clears only the text that each part shows; no field element changes.
        /// </summary>
        public void Clear()
        {
            cjrrPart1.Clear();
            cjrrPart2.Clear();
            cjrrPart3.Clear();
            cjrrPart4.Clear();
            cjrrPart5.Clear();
            cjrrPart6.Clear();
            cjrrPart7.Clear();
        }

        /// <summary>
        /// The part is chosen as ((occurrenceNumber - 1) mod 7) + 1 for 1 through 84. For example,
        /// 45 gives 44 mod 7 = 2, so cjrrPart3 is chosen. Any other number does nothing. The joint
        /// and component are not checked, so the occurrence should belong to the pair this control
        /// was built with. The part is focused before fieldKey picks the input inside it.
        /// </summary>
        public void Navigate(string fieldKey, int occurrenceNumber)
        {
            switch (occurrenceNumber)
            {
                case 1:
                case 8:
                case 15:
                case 22:
                case 29:
                case 36:
                case 43:
                case 50:
                case 57:
                case 64:
                case 71:
                case 78:

                    cjrrPart1.Select();
                    cjrrPart1.Focus();
                    cjrrPart1.Navigate(fieldKey);

                    break;

                case 2:
                case 9:
                case 16:
                case 23:
                case 30:
                case 37:
                case 44:
                case 51:
                case 58:
                case 65:
                case 72:
                case 79:

                    cjrrPart2.Select();
                    cjrrPart2.Focus();
                    cjrrPart2.Navigate(fieldKey);

                    break;

                case 3:
                case 10:
                case 17:
                case 24:
                case 31:
                case 38:
                case 45:
                case 52:
                case 59:
                case 66:
                case 73:
                case 80:

                    cjrrPart3.Select();
                    cjrrPart3.Focus();
                    cjrrPart3.Navigate(fieldKey);

                    break;

                case 4:
                case 11:
                case 18:
                case 25:
                case 32:
                case 39:
                case 46:
                case 53:
                case 60:
                case 67:
                case 74:
                case 81:

                    cjrrPart4.Select();
                    cjrrPart4.Focus();
                    cjrrPart4.Navigate(fieldKey);

                    break;

                case 5:
                case 12:
                case 19:
                case 26:
                case 33:
                case 40:
                case 47:
                case 54:
                case 61:
                case 68:
                case 75:
                case 82:

                    cjrrPart5.Select();
                    cjrrPart5.Focus();
                    cjrrPart5.Navigate(fieldKey);

                    break;

                case 6:
                case 13:
                case 20:
                case 27:
                case 34:
                case 41:
                case 48:
                case 55:
                case 62:
                case 69:
                case 76:
                case 83:

                    cjrrPart6.Select();
                    cjrrPart6.Focus();
                    cjrrPart6.Navigate(fieldKey);

                    break;

                case 7:
                case 14:
                case 21:
                case 28:
                case 35:
                case 42:
                case 49:
                case 56:
                case 63:
                case 70:
                case 77:
                case 84:

                    cjrrPart7.Select();
                    cjrrPart7.Focus();
                    cjrrPart7.Navigate(fieldKey);

                    break;
            }
        }

        /// <summary>
        /// Here part is the position 1 to 7, not an occurrence number. Any other value changes
        /// nothing.
        /// </summary>
        public void UpdateLookUpDescription(IFieldElement fieldElement, int part)
        {
            switch (part)
            {
                case 1:

                    cjrrPart1.UpdateLookUpDescription(fieldElement);

                    break;

                case 2:

                    cjrrPart2.UpdateLookUpDescription(fieldElement);

                    break;

                case 3:

                    cjrrPart3.UpdateLookUpDescription(fieldElement);

                    break;

                case 4:

                    cjrrPart4.UpdateLookUpDescription(fieldElement);

                    break;

                case 5:

                    cjrrPart5.UpdateLookUpDescription(fieldElement);

                    break;

                case 6:

                    cjrrPart6.UpdateLookUpDescription(fieldElement);

                    break;

                case 7:

                    cjrrPart7.UpdateLookUpDescription(fieldElement);

                    break;
            }
        }

        /// <summary>
        /// The null-conditional call means the event is silently dropped when nothing has
        /// subscribed.
        /// </summary>
        private void OnCJRRFieldChange(IFieldElement fieldElement)
        {
            // Call the event's delegate.

            CJRRFieldChange?.Invoke(fieldElement);
        }

        private void OnCJRRFieldValueChange(IFieldElement fieldElement, bool navigate)
        {
            // Call the event's delegate.

            CJRRFieldValueChange?.Invoke(fieldElement, navigate);
        }

        /// <summary>
        /// Passes the manufacturer input box and its element through unchanged, so the lookup
        /// handler can write into the part that raised it.
        /// </summary>
        private void OnExecuteLookUp(FieldInputBox fieldInputBox, IField field, IFieldElement fieldElement, bool f2, string criteria)
        {
            // Call the event's delegate.

            ExecuteLookUp?.Invoke(fieldInputBox, field, fieldElement, f2, criteria);
        }

        /// <summary>
        /// Forwards without change; the handlers below do the same for the two field events.
        /// </summary>
        private void cjrrPart_ExecuteLookUp(FieldInputBox fieldInputBox, IField field, IFieldElement fieldElement, bool f2, string criteria)
        {
            OnExecuteLookUp(fieldInputBox, field, fieldElement, f2, criteria);
        }

        private void cjrrPart_CJRRFieldChange(IFieldElement fieldElement)
        {
            OnCJRRFieldChange(fieldElement);
        }

        private void cjrrPart_CJRRFieldValueChange(IFieldElement fieldElement, bool navigate)
        {
            OnCJRRFieldValueChange(fieldElement, navigate);
        }

        #endregion Methods
    }
}
