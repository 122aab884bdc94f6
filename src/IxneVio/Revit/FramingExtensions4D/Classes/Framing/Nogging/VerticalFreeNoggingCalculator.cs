/*
 * Fetches the vertical lines and beams, with their segment UIDs, that vertical free nogging is
 * laid against. The source frame is either the current frame or a main frame looked up through the
 * host. Settings are read from the current frame's nogging manager either way. Any failure yields
 * an empty list.
 */
using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses;
using IxneVio.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using IxneVio.Revit.FramingExtensions4D.Classes.Framing.FramingServices;
using IxneVio.Revit.FramingExtensions4D.Classes.Services.GetFrameElement.FetchSettings;
using System.Collections.Generic;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Framing.Nogging
{
    public class VerticalFreeNoggingCalculator
    {

        private readonly FramingHost _frameHost;
        private readonly TotalFrame _frame;
        private TwoArrayNoggingsManager _twoArrayManager;
        public VerticalFreeNoggingCalculator(FramingHost frameHost, TotalFrame frame)
        {
            _frameHost = frameHost;
            _frame = frame;
        }
        /// <summary>
        /// When isByCurrentFrame is false, TotalFrameUtils resolves a main frame from the host and
        /// the current frame. If no main frame comes back, the empty list is returned.
        /// </summary>
        public List<LineBeamAndSegmentUID> GetMainFrameLines(bool isByCurrentFrame)
        {
            var result = new List<LineBeamAndSegmentUID>();
            try
            {
                TotalFrame frameByCondition;
                if (isByCurrentFrame)
                {
                    frameByCondition = this._frame;
                }
                else
                {
                    frameByCondition = TotalFrameUtils.GetMainFrameForAlignWithMainFrame(this._frameHost, this._frame);
                }
                if (frameByCondition != null)
                {
                    // Settings always come from the current frame's manager, even when lines are
                    // fetched from the main frame. Any other settings type skips the fetch.
                    if (this._frame.VerticalFreeNoggingManager.Settings.Settings is VerticalFreeNogingInfo info)
                    {
                        FetchVerticalLinesAndBeamsSettings fetchVerticalLinesAndBeamsSettings = info.Settings;
                        // Build-in-place opening handling is forced off before the fetch, whatever
                        // value is stored.
                        fetchVerticalLinesAndBeamsSettings.OpeningSettings.DontTakeBuildInPlace = false;
                        result = frameByCondition.GetVerticalLinesAndBeams(_frameHost.Document, fetchVerticalLinesAndBeamsSettings: fetchVerticalLinesAndBeamsSettings, returnSegmentUID: true);
                    }
                }
            }
            catch { }
            // Exceptions are swallowed by the empty catch, so callers receive the initial empty
            // list in that case.
            return result;
        }
    }
}
