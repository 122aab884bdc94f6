/*
 * Holds nine independent on/off options for wall dimensioning in one object. Each option is a
 * private boolean field exposed through a read-write property. The object can be created empty,
 * with every option false, or filled in one call through the nine-argument constructor.
 */
namespace IxneVio.Revit.SmartDimensions.Forms
{
    public class WallDimesioningSerializationInfo
    {
        /// <summary>
        /// No setter checks these flags or ties one to another, so any combination of the nine
        /// values can be stored.
        /// </summary>
        private bool _onlyOnWall;
        private bool _onHostedElements;
        private bool _onJoinedWalls;
        private bool _centerline;
        private bool _grids;
        private bool _separateDimensions;
        private bool _removeGridsDuplicate;
        private bool _selectDimension;
        private bool _joinGridDimension;

        /// <summary>
        /// Leaves every flag at its default of false; assign properties afterwards to turn options
        /// on.
        /// </summary>
        public WallDimesioningSerializationInfo()
        { }

        /// <summary>
        /// Arguments map one to one onto the fields in declaration order, so positional callers
        /// must keep that order; swapping centerline and grids still compiles but stores the two
        /// options crossed.
        /// </summary>
        public WallDimesioningSerializationInfo(bool onlyOnWall, bool onHostedElements, bool onJoinedWalls, bool centerline, bool grids, bool separateDimensions, bool removeGridsDuplicate, bool selectDimension, bool joinGridDimension)
        {
            _onlyOnWall = onlyOnWall;
            _onHostedElements = onHostedElements;
            _onJoinedWalls = onJoinedWalls;
            _centerline = centerline;
            _grids = grids;
            _separateDimensions = separateDimensions;
            _removeGridsDuplicate = removeGridsDuplicate;
            _selectDimension = selectDimension;
            _joinGridDimension = joinGridDimension;
        }

        /// <summary>
        /// Each property below only reads or writes its own field, with no side effects, so reading
        /// one returns exactly the last value assigned here or through the constructor.
        /// </summary>
        public bool OnlyOnWall
        {
            get { return _onlyOnWall; }
            set { _onlyOnWall = value; }
        }

        public bool OnHostedElements
        {
            get { return _onHostedElements; }
            set { _onHostedElements = value; }
        }

        public bool OnJoinedWalls
        {
            get { return _onJoinedWalls; }
            set { _onJoinedWalls = value; }
        }

        public bool Centerline
        {
            get { return _centerline; }
            set { _centerline = value; }
        }

        public bool Grids
        {
            get { return _grids; }
            set { _grids = value; }
        }

        public bool SeparateDimensions
        {
            get { return _separateDimensions; }
            set { _separateDimensions = value; }
        }

        public bool RemoveGridsDuplicate
        {
            get { return _removeGridsDuplicate; }
            set { _removeGridsDuplicate = value; }
        }

        public bool SelectDimension
        {
            get { return _selectDimension; }
            set { _selectDimension = value; }
        }

        /// <summary>
        /// This flag is independent of Grids in this class; setting it to true leaves Grids
        /// unchanged.
        /// </summary>
        public bool JoinGridDimension
        {
            get { return _joinGridDimension; }
            set { _joinGridDimension = value; }
        }
    }
}
