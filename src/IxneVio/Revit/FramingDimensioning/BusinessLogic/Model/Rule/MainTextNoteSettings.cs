/*
 * Stores a text note formula and general text note settings, and runs a synchronization call on
 * the formula each time one is assigned.
 */
using IxneVio.WorkshopDrawings.TextNote;
using IxneVio.WorkshopDrawings.TextNote.TextNoteFormula;

namespace IxneVio.Revit.FramingDimensioning.BusinessLogic.Model.Rule
{
    public class MainTextNoteSettings
    {
        private TextNoteFormula _formula;

        public TextNoteFormula Formula
        {
            get => _formula;
            set
            {
                _formula = value;
                // A null value is stored without the call; any non-null value, even the same
                // instance again, runs it.
                _formula?.SynchronizeSelectedWithAvailabale();

            }
        }


        public TextNoteGeneralSettings TextNoteSettings { get; set; }

    }
}
