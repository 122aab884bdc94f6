/*
 * Declares the CNC command and CNC type enums; members get implicit integer values by position
 * from zero, so inserting or reordering members renumbers those after them.
 */
namespace IxneVio.ElementExtentions.StorageClasses.CNC.DataClasses
{
    public enum CncCommand
    {
        Dimple,
        Swage,
        End_Truss,
        Lip_Cut,
        Notch,
        Straight_Cut,
        K,
        V,
        A,
        P,
        NONE
    }

    public enum CncType
    {
        Metroll,
        Howick,
        SimpleLog,
        HowickMetroll,
        HowickMetrollLog,
        /// <summary>
        /// None is the sixth member, value 5, so default(CncType) is Metroll (0) rather than None.
        /// </summary>
        None,
        PinacleX5,
        HundeggerSC1,
        HundeggerBvx21,
        RandekCutSawSPL728,
        BTLX,
        WUP,
        CDT4,
        BTL,
        BtlCltPanels,
        MetCon,
        ScotSim,
        HowickV2,
        RoyalAMS_XL206,
        BvxCltPanels,
        Pinnacle,
        EasyFrameEstiFrame,
        SpidaCncMachine,
        KnudsonKfsT1420,
        MiTekEhxIN4HornetSaw,
        Arkitech,      
        EasyFrameEzx,
    }
}
