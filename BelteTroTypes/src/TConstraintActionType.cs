namespace BelteTroTypes
{
    /// <summary>
    /// This enum type defines the possible actions that the user may take when viewing
    /// constraints.  Its use is within TabularDataSelectionMatrixWindow.
    /// If a user selects a row in a view and the view accepts this, the selection 
    /// indicates that the user is attempting to perform one of these actions.  
    /// </summary>
    public enum TConstraintActionType
    {
        CreatePortfolioConstraint=1370,
        /// <summary>
        /// Implicit after 1370, so CreateAssetConstraint is 1371, ManageGroups is 1374 and None is
        /// 1375. None is therefore not the zero default.
        /// </summary>
        CreateAssetConstraint,
        CreateGroupConstraint,
        CreateRelativeGroupConstraint,
        ManageGroups,/// one reason the user has selected an ASSET CLASS or an ASSET ROW is 
			    ///in order for constraint types involving the complement of that category
			    ///to be applicable.
        None, /// enum can be set to indicate that no action is taken.
        // Names the parts use beside the ones above.
        eDummyAction = 1381,
        OptimizeToMinRisk = 1392,
        ACTION_NONE = 1393,
        USE_SELECTED_ASSETS = 1394,
        USE_ASSET_GROUPS = 1395,
        USE_PORTFOLIO = 1396,
        USE_TWO_ASSET_GROUPS = 1397,
        ADD_USER_DEFINED_CONSTRAINT = 1398
    }
}
