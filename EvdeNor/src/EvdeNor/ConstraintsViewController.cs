/*
 * Turns user actions on the constraints screen into messages passed to HandleMessage:
 * group-definition edits and deletes, a group-definition request, and constraint set, clear and
 * create requests. A ConstraintsDataSet, made by InitializeConstraintsDataSet, holds a Parameters
 * table of keyed rows describing the constraint being built. The Populate methods append those
 * rows, GetConstraintParameter looks them up, and CreateConstraint,
 * FormatConstraintDescriptionString and IsAddConstraintButtonEnabled read them. The asset and
 * group IDs to restrict are copied into fields by row position from the data set's tables. Screen
 * state such as the chosen action type goes out through SetScenarioVariable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using BelteTro;
using BelteTroTypes;
using WPA30Messaging;
using WPA30Session;
using EvdeNor.Datasets;
using DevExpress.XtraGrid;

namespace EvdeNor
{
    /// <summary>
    /// Builds on ViewController, whose log, Session, HandleMessage, SetScenarioVariable and
    /// CreateConstraint overload are used here. InitializeConstraintsDataSet has to run before any
    /// lookup, populate or index method, since those dereference m_constraintsDataSet without a
    /// null check.
    /// </summary>
    public class ConstraintsViewController : ViewController
    {
        /// <summary>
        /// Created on the first call to InitializeConstraintsDataSet. Its Parameters, Groups and
        /// AssetsForRepositoryItem tables back every lookup and index method in this class.
        /// </summary>
        protected ConstraintsDataSet m_constraintsDataSet;
        protected PortfoliosDataSet m_portfoliosDataSet;
        /// <summary>
        /// Chooses the branch CreateConstraint takes. None, eDummyAction or any value not handled
        /// in that switch creates nothing.
        /// </summary>
        protected TConstraintActionType m_constraintActionType;
        /// <summary>
        /// Filled by SetAssetIdToRestrict from the row at the picked index, and passed as the
        /// target of an asset constraint.
        /// </summary>
        protected String m_assetIdToRestrict;
        /// <summary>
        /// Target of group and relative group constraints, filled by SetGroupIdToRestrict.
        /// </summary>
        protected Int64 m_groupIdToRestrict;
        /// <summary>
        /// Second group of a relative group constraint, the one restricted against. It is filled
        /// from the same Groups table as m_groupIdToRestrict, so both fields can hold the same ID.
        /// </summary>
        protected Int64 m_relativeGroupIdToRestrict;

        /// <summary>
        /// Initializing Constructor
        /// </summary>
        public ConstraintsViewController(Session session)
            : base(session)
        {

        }


        /// <summary>
        /// Creates the data set only when none exists, so repeated calls keep the same tables and
        /// any rows already added to them.
        /// </summary>
        protected void InitializeConstraintsDataSet()
        {
            if (m_constraintsDataSet == null)
            {
                m_constraintsDataSet = new ConstraintsDataSet();
            }
        }
        /// <summary>
        /// Communicate to the system that a user wants to create a group.
        /// </summary>
        public void SetGroupDefinitionName(int groupID, String groupDisplayName)
        {
            // Checking IsDebugEnabled first skips building the format arguments when debug logging
            // is off. The tripled braces print a value inside literal braces, so this renders as
            // {text of this} followed by the ID and the quoted name.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: ConstraintsViewController.SetGroupDefinitionName(this = {{{0}}}, {1}, \"{2}\")", this, groupID, groupDisplayName);
            }

            GroupDefinitionsMessage newGroupDefinitionMessage = new GroupDefinitionsMessage();
            // Group name and asset-weight updates both use MODIFY on the group definitions
            // subject. The receiver tells them apart by which fields are filled: a display name
            // here, an asset ID and weight in the overload below.
            newGroupDefinitionMessage.Action = TMessageAction.MODIFY;
            newGroupDefinitionMessage.Subject = TMessageSubject.GroupDefinition;
            newGroupDefinitionMessage.GroupID = groupID;
            newGroupDefinitionMessage.GroupDisplayName = groupDisplayName;
            // The method returns nothing and reads no reply; whatever the handler does with the
            // request is not visible to the caller.
            HandleMessage(newGroupDefinitionMessage);
        }


        public void SetGroupAssetAndWeight(System.Data.DataRow row)
        {
            // The cast throws InvalidCastException for a row from any other table, so callers must
            // pass rows of the AssetsForGroups table. Its GroupID, AssetID, Weight and Selected
            // columns feed the overload below unchanged.
            ConstraintsDataSet.AssetsForGroupsRow assetForGroupsRow= (ConstraintsDataSet.AssetsForGroupsRow)row;
            SetGroupAssetAndWeight(assetForGroupsRow.GroupID, assetForGroupsRow.AssetID, assetForGroupsRow.Weight, assetForGroupsRow.Selected);
        }

        /// <summary>
        /// Communicate to the system that a group has an asset added to it.
        /// </summary>
        public void SetGroupAssetAndWeight(long groupID, String assetID, double weight, bool selected)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: ConstraintsViewController.SetGroupAssetAndWeight(this = {{{0}}}, {1}, \"{2}\", {3}, {4})", this, groupID, assetID, weight, selected);
            }
        
            GroupDefinitionsMessage groupDefinitionsMessage = new GroupDefinitionsMessage();

            groupDefinitionsMessage.Action = TMessageAction.MODIFY;
            groupDefinitionsMessage.Subject = TMessageSubject.GroupDefinition;
            // Unlike SetGroupDefinitionName, the group ID here is a long, and no display name is
            // set on the message.
            groupDefinitionsMessage.GroupID = groupID;
            groupDefinitionsMessage.AssetID = assetID;
            groupDefinitionsMessage.Weight = weight;
            //  Whether the asset is to have constraints applied or not.
            groupDefinitionsMessage.SelectedAsset = selected;

            HandleMessage(groupDefinitionsMessage);
        }

        /// <summary>
        /// Requests the group definitions with a Get action. CallbackID names the GUI element the
        /// response is saved to, as SetConstraint's documentation describes. Unlike the modify and
        /// delete methods, this request is built as a ConstraintsMessage rather than a
        /// GroupDefinitionsMessage.
        /// </summary>
        protected void GetGroupDefinitions(TGUIElementID callbackID)
        {
            ConstraintsMessage constraintsMessage = new ConstraintsMessage();

            constraintsMessage.Action = TMessageAction.Get;
            constraintsMessage.Subject = TMessageSubject.GroupDefinition;

            constraintsMessage.CallbackID = callbackID;

            HandleMessage(constraintsMessage);
        }

        /// <summary>
        /// Deletes the ConstraintGroup pointed to by groupID.
        /// </summary>
        public void DeleteGroupDefinition(Int64 groupID)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: ConstraintsViewController.DeleteGroupDefinition(this = {{{0}}}, {1})", this, groupID);
            }

            GroupDefinitionsMessage deleteGroupDefinitionsMessage = new GroupDefinitionsMessage();

            // Deletion uses the Clear action on the GroupDefinition subject, and only the group ID
            // is filled in.
            deleteGroupDefinitionsMessage.Action = TMessageAction.Clear;
            deleteGroupDefinitionsMessage.Subject = TMessageSubject.GroupDefinition;
            deleteGroupDefinitionsMessage.GroupID = groupID;

            HandleMessage(deleteGroupDefinitionsMessage);
        }
        //constraint creation
        public void CreateConstraint()
        {
            // Gathers the pending constraint from the Parameters rows. The value type and operator
            // rows hold strings written by the Populate methods and are parsed back into enums.
            // The value row holds a boxed Double. The target comes from the ID fields, chosen by
            // m_constraintActionType.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: ConstraintsViewController.CreateConstraint(this = {{{0}}})", this);
            }

            TConstraintValueType valueType= TConstraintValueType.eDollars ;
            // The stored text is converted through the out argument, so the enum is whatever
            // Utility maps that text to. A missing row yields null, which passes through the cast
            // to String without error.
            Utility.StringToConstraintValueType((String)GetConstraintParameter(typeof(TConstraintValueType)),out valueType);

            TConstraintOperator op = TConstraintOperator.GreaterOrEqual ;
            // The operator row gets the same round trip, keyed by typeof(TConstraintOperator).
            Utility.StringToConstraintOperatorType((String)GetConstraintParameter(typeof(TConstraintOperator)),out op);

            // With no action chosen there is no Value row: it reads as 0 and the switch below
            // creates nothing.
            Double value = Convert.ToDouble(GetConstraintParameter(typeof(Double)));


            // Each branch calls the inherited overload with the constraint type and its target.
            // Portfolio constraints pass null as the target. Only the relative branch fills the
            // fourth argument.
            switch (m_constraintActionType)
            {
                case TConstraintActionType.CreatePortfolioConstraint:
                    //portfolio constraint
                    CreateConstraint(TConstraintType.PortfolioConstraint, 
                                     null, 
                                     op, 
                                     null, 
                                     value, 
                                     valueType );
                    break;
                // The asset target is the ID string last picked through SetAssetIdToRestrict, not
                // the display text held in the Asset parameter row.
                case TConstraintActionType.CreateAssetConstraint:
                    //asset constraint
                    CreateConstraint(TConstraintType.AssetConstraint, 
                                     m_assetIdToRestrict, 
                                     op, 
                                     null, 
                                     value, 
                                     valueType );
                  break;
                case TConstraintActionType.CreateGroupConstraint:
                    //group constraint
                   CreateConstraint(TConstraintType.GroupConstraint, 
                                    m_groupIdToRestrict, 
                                    op, 
                                    null, 
                                    value, 
                                    valueType );
                    break;
                // Passes both group IDs: the restricted group as the target, and the relative
                // group in the fourth position. That is the same position SetConstraint gives
                // relativeToObject.
                case TConstraintActionType.CreateRelativeGroupConstraint:
                    CreateConstraint(TConstraintType.RelativeGroupConstraint,
                                    m_groupIdToRestrict,
                                    op,
                                    m_relativeGroupIdToRestrict,
                                    value,
                                    valueType);
                        break;
                }

        }

        /// <summary>
        /// Communicates to the simulation that we want to modify a constraint
        /// </summary>
        /// <param name="callbackID">The id of the GUI element that we save the response data to</param>
        /// <param name="constraintID">The id of the constraint for who's value we are interested in.</param>
        public void SetConstraint(TGUIElementID callbackID, int constraintID, TConstraintType? constraintType = null, object actsOnObject = null, TConstraintOperator? op = null, object relativeToObject = null, double? value = null, TConstraintValueType? valueType = null )
        {
            // Sends a Set request for one constraint carrying only the fields given. Each optional
            // argument is copied into the message only when it has a value, so omitted ones keep
            // the message's defaults. For example, SetConstraint(cb, 7, value: 0.1) fills subject,
            // action, callback, constraint ID 7 and Value 0.1 and nothing else.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: ConstraintsViewController.SetConstraint(this = {{{0}}}, {{{1}}}, {2}, {{{3}}}, {{{4}}}, {{{5}}}, {{{6}}}, {{{7}}}, {{{8}}})",
                this, callbackID, constraintID, constraintType, actsOnObject, op, relativeToObject, value, valueType);
            }

            ConstraintsMessage constraintsMessage = new ConstraintsMessage();

            constraintsMessage.Subject = TMessageSubject.Constraint;
            constraintsMessage.Action = TMessageAction.Set;
            constraintsMessage.CallbackID = callbackID;

            constraintsMessage.ConstraintID = constraintID;

            //only if it is not null
            if(constraintType.HasValue == true)
                constraintsMessage.ConstraintType = constraintType.Value;
            // actsOnObject fills ActsOn and relativeToObject fills ActsOnTwo. Both are plain
            // objects, so null means leave the field unset rather than clear it.
            if(actsOnObject != null)
                constraintsMessage.ActsOn = actsOnObject;
            if(relativeToObject != null)
                constraintsMessage.ActsOnTwo = relativeToObject;
            if(valueType.HasValue == true)
                constraintsMessage.ValueType = valueType.Value;
            if(value.HasValue == true)
                constraintsMessage.Value = value.Value;
            if(op.HasValue == true)
                constraintsMessage.Operator =op.Value;
           HandleMessage(constraintsMessage);
        }

        /// <summary>
        /// Communicates to the simulation that we want to clear a single constraint
        /// </summary>
        /// <param name="constraintID">The id of the constraint to clear</param>
        public void ClearConstraint(int constraintID)
        {
            // Clears one constraint by ID with the Clear action. Unlike SetConstraint, no callback
            // ID is set on this message.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: ConstraintsViewController.ClearConstraint(this = {{{0}}}, {1})", this, constraintID);
            }

            ConstraintsMessage clearConstraintMessage = new ConstraintsMessage();

            clearConstraintMessage.Action = TMessageAction.Clear;
            clearConstraintMessage.Subject = TMessageSubject.Constraint;

            clearConstraintMessage.ConstraintID = constraintID;
            HandleMessage(clearConstraintMessage);
        }

        /// <summary>
        /// Clears every constraint whose row is selected in the grid's main view, sending one Clear
        /// message per selected row through ClearConstraint.
        /// </summary>
        public void ClearConstraints(GridControl grid)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: ConstraintsViewController.ClearConstraints(this = {{{0}}}, {{{1}}})", this, grid);
            }


            DevExpress.XtraGrid.Views.Grid.GridView gridView = grid.MainView as DevExpress.XtraGrid.Views.Grid.GridView;
            // An empty selection skips the whole block and sends nothing.
            int[] rowHandles = gridView.GetSelectedRows();
            if (rowHandles.Length > 0)
            {
                List<int> constraintsToBeDeleted = new List<int>();

                for (int i = 0; i < rowHandles.Length; i++)
                {
                    // GetDataRow maps a grid row handle to its DataRow, which is cast to a
                    // constraints row. Only its ConstraintID is kept for the second loop.
                    ConstraintsDataSet.ConstraintsRow constraint = (ConstraintsDataSet.ConstraintsRow)gridView.GetDataRow(rowHandles[i]);
                    constraintsToBeDeleted.Add(constraint.ConstraintID);
                }

                // I need to do this in a loop since we are deleting items from the dataset, which messed up the delition.
                foreach(int cid in constraintsToBeDeleted)
                {
                    ClearConstraint(cid);
                }
            }

        }


        #region Lookup scenario parameters and member variables for
        //this methods are callled after the values of the repository item lookup combo boxes  are loaded and populated
        //it is ok to use the indexes in here and since they are in the same order as in the data set
        public void SetAssetIdToRestrict(int selectedIndex)
        {
            // The index is used as a row position in AssetsForRepositoryItem. For example, index 2
            // picks the third row's AssetID. An index outside the table's rows throws.
            m_assetIdToRestrict = ((ConstraintsDataSet.AssetsForRepositoryItemRow)m_constraintsDataSet.AssetsForRepositoryItem.Rows[selectedIndex]).AssetID;
        }

        public void SetGroupIdToRestrict(int selectedIndex)
        {
            // Reads the GroupID at that position in the Groups table and keeps it for group and
            // relative group constraints.
            m_groupIdToRestrict = ((ConstraintsDataSet.GroupsRow)m_constraintsDataSet.Groups.Rows[selectedIndex]).GroupID;
        }

        public void SetRelativeGroupIdToRestrict(int selectedIndex)
        {
            // Uses the same Groups table as SetGroupIdToRestrict, so both pickers index one list,
            // and picking the same index twice stores the same group in both fields.
            m_relativeGroupIdToRestrict = ((ConstraintsDataSet.GroupsRow)m_constraintsDataSet.Groups.Rows[selectedIndex]).GroupID;
        }

        public void SetConstraintActionType(TConstraintActionType actionType, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: ConstraintsViewController.SetConstraintActionType(this = {{{0}}}, {{{1}}}, {{{2}}})", this, actionType, callbackID);
            }

            // Stores the action type as its int value under eConstraintActionType in the default
            // scenario. Its enum type is passed alongside, and callbackID is passed through
            // unchanged.
            SetScenarioVariable(TScenarioParameterID.eConstraintActionType, callbackID, typeof(TConstraintActionType), (int)actionType, TScenarioID.Default);
        }
        /// <summary>
        /// Set the currently selected group ID used by the constraints groups grid to determine which group is selected
        /// </summary>
        /// <param name="groupID">The group ID that is selected</param>
        public void SetGroupsGridSelectedGroupID(Int64 groupID, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: ConstraintsViewController.SetGroupsGridSelectedGroupID(this = {{{0}}}, {1}, {{{2}}})", this, groupID, callbackID);
            }

            // The group ID goes to the default scenario under
            // eConstraintGroupsGridSelectedGroupID, without the type argument the action type call
            // passes.
            SetScenarioVariable(TScenarioParameterID.eConstraintGroupsGridSelectedGroupID, callbackID, groupID, TScenarioID.Default);
        }

        /// <summary>
        /// Set the mode for the asset grid to use
        /// </summary>
        /// <param name="advancedOn">Whether advanced mode is turned on for the asset grid to use</param>
        public void SetAssetsGridAdvancedMode(bool advancedOn, TGUIElementID callbackID)
        {
            if (log.IsDebugEnabled)
            {
                log.DebugFormat("Entering: ConstraintsViewController.SetAssetsGridAdvancedMode(this = {{{0}}}, {1}, {{{2}}})", this, advancedOn, callbackID);
            }

            // The flag goes to the default scenario under eConstraintAssetsGridAdvancedOn.
            SetScenarioVariable(TScenarioParameterID.eConstraintAssetsGridAdvancedOn, callbackID, advancedOn, TScenarioID.Default);
        }
        #endregion

        #region Read only properties (commonly used shorthand strings) of scenario parameter values and scenario parameter values and member variables
        /// <summary>
        /// Builds a one-sentence summary of the pending constraint from the action's text and the
        /// Parameters rows. Action types that need a target return a prompt instead while that
        /// target's display name is empty. Missing rows and null values both count as empty,
        /// because the getters turn null into an empty string. Any action type not listed returns
        /// String.Empty.
        /// </summary>
        public string FormatConstraintDescriptionString(TConstraintActionType actionType)
        {
            String returnString = String.Empty;
            
            switch (actionType)
            {
                case TConstraintActionType.None:
                    returnString = "Constraint type must be selected first";
                    break;
                case TConstraintActionType.CreatePortfolioConstraint:
                    // The portfolio sentence is the action text, then "that restricts", the
                    // lowercased value type, the operator text and the formatted value. No target
                    // is checked, so this case always builds the full sentence.
                    returnString = string.Format("{0} that restricts {1} to {2} {3}.",
                                   Utility.ConstraintActionTypeToString(actionType),
                                   GetConstraintValueTypeAsFormattedString(),
                                   GetConstraintOperatorAsFormattedString(),
                                   GetConstraintValueAsFormattedString());
                
                    break;
                case TConstraintActionType.CreateAssetConstraint:
                    // The display name getter runs again inside the format call. Each call rescans
                    // the whole Parameters table.
                    if (GetAssetDisplayNameToRestrictAsFormattedString() == string.Empty)
                    {
                        returnString = "Please select as asset to restrict.";
                    }
                    else
                    {
                        returnString = string.Format("{0} that restricts {1}'s {2} to {3} {4}.",
                           Utility.ConstraintActionTypeToString(actionType),
                           GetAssetDisplayNameToRestrictAsFormattedString(),
                           GetConstraintValueTypeAsFormattedString(),
                           GetConstraintOperatorAsFormattedString(),
                           GetConstraintValueAsFormattedString());
                    }

                    break;
                case TConstraintActionType.CreateGroupConstraint:
                   
                    if (GetGroupDisplayNameToRestrictAsFormattedString() == string.Empty )
                    {
                        returnString = "Please select a group to restrict.";
                    }
                    else
                    {
                        returnString = string.Format("{0} that restricts {1}'s {2} to {3} {4}.",
                                   Utility.ConstraintActionTypeToString(actionType),
                                   GetGroupDisplayNameToRestrictAsFormattedString(),
                                   GetConstraintValueTypeAsFormattedString(),
                                   GetConstraintOperatorAsFormattedString(),
                                   GetConstraintValueAsFormattedString());
                    }
                   break;
           case TConstraintActionType.CreateRelativeGroupConstraint:

                    // Both groups are required; either one being empty gives the prompt.
                    if (GetGroupDisplayNameToRestrictAsFormattedString() == string.Empty  || GetRelativeGroupDisplayNameToRestrictAsFormattedString() == string.Empty)
                    {
                        returnString = "Please select a group to restrict and a group to restrict against.";
                    }
                    else
                    {
                        returnString = string.Format("{0} that restricts {1}'s  to {2}'s {3} ratio to {4} {5}.",
                                    Utility.ConstraintActionTypeToString(actionType),
                                    GetGroupDisplayNameToRestrictAsFormattedString(),
                                    GetRelativeGroupDisplayNameToRestrictAsFormattedString(),
                                    GetConstraintValueTypeAsFormattedString(),
                                    GetConstraintOperatorAsFormattedString(),
                                    GetConstraintValueAsFormattedString());
                    }

                    break;
                   // This action type yields an empty description, while the None action type yields a
                   // prompt.
                   case TConstraintActionType.eDummyAction:
                    returnString = String.Empty;
                    break;

            }

            return returnString;
        }

        /// <summary>
        /// This method will return a formated string representation of double value dependened on the corresponding value type.
        /// </summary>
        protected string FormatConstraintValueBasedOnValueType(double value, TConstraintValueType valueType)
        {
            // Gets a format string for the value type's display mode from the session preferences
            // and wraps it as a composite format item. If the helper returned F2, the item would
            // be {0:F2}, and 0.5 would print as 0.50 under a culture with a period decimal
            // separator. The result depends on the current culture.
            string format =WFFormattingHelper.GetFormatString(Session.Preferences ,Utility.ConstraintValueTypeToDisplayMode(valueType));
            string returnString = Convert.ToString(value);
            //convert
            string formatString = "{0:" + format + "}";
            returnString = String.Format(formatString, value);
            
            return returnString;
        }

        /// <summary>
        /// Parameter rows are looked up by ParameterType using Equals. Most rows are keyed by a
        /// System.Type, but the two group rows are keyed by the enum values GroupConstraint and RelativeGroupConstraint.
        /// Both group rows hold plain strings, so the enum values are what keep them apart. If
        /// several rows match, the last one wins. If none match, the result is null.
        /// </summary>
        protected Object GetConstraintParameter(Object paramType)
        {
            // Equals on a Type key matches only that exact Type, and on a boxed enum key only the
            // same enum type and value. A Type key and an enum key therefore never match each
            // other. The query is deferred and runs when the loop below enumerates it.
            var query = from row in (m_constraintsDataSet.Parameters.AsQueryable()).Cast<ConstraintsDataSet.ParametersRow>()
                        where row.ParameterType.Equals(paramType)
                        select row;
            Object val = null;
            foreach (ConstraintsDataSet.ParametersRow row in query)
            {
                val = row.ParameterValue;
            }
            return val;
        }

        protected string GetConstraintValueTypeAsFormattedString()
        {
            // The value type row holds the string written by ConstraintValueTypeToString. The
            // culture-sensitive lowercased form is what the description sentence shows.
            string returnString = (String)GetConstraintParameter(typeof(TConstraintValueType));

            if (returnString == null)
            {
                returnString = string.Empty;
            }
            else
            {
                returnString = returnString.ToLower();
            }

            return returnString;
        }

        protected string GetConstraintOperatorAsFormattedString()
        {
            // A missing row becomes an empty string before parsing, so the conversion never
            // receives null.
            string val = (String)GetConstraintParameter(typeof(TConstraintOperator));

            if (val == null)
            {
                val = string.Empty;
            }
            TConstraintOperator op = TConstraintOperator.GreaterOrEqual;

            // Parsing the stored text and converting the enum back gives the description the text
            // from ConstraintOperatorToString, rather than the raw row value.
            Utility.StringToConstraintOperatorType(val, out op);

            return Utility.ConstraintOperatorToString(op);
        }

        protected string GetConstraintValueAsFormattedString()
        {

            // The null check comes first because unboxing null into Double throws. The lookup then
            // runs a second time to fetch the value itself.
            if (GetConstraintParameter(typeof(Double)) == null)
            {
                return String.Empty;
            }
            // This cast unboxes, so the row must hold a boxed Double, which is the form the
            // Populate methods store.
            Double val = (Double)GetConstraintParameter(typeof(Double));

            string valueType = (String)GetConstraintParameter(typeof (TConstraintValueType));

            if (valueType == null)
            {
                valueType = string.Empty;
            }

            TConstraintValueType valType = TConstraintValueType.ePercentagePerYear;
            // The value type text picks the display format. The out argument replaces the initial
            // ePercentagePerYear with whatever the conversion writes.
            Utility.StringToConstraintValueType(valueType, out valType);

            return FormatConstraintValueBasedOnValueType(val, valType);             
        }

        protected String GetAssetDisplayNameToRestrictAsFormattedString()
        {            
            // Keyed by typeof(Asset). PopulateParametersTableForAssetConstraint fills this row
            // from its asset argument, null by default. Null comes back here as an empty string,
            // which keeps the asset prompt shown and the add button disabled.
            string val = (String)GetConstraintParameter(typeof(Asset));

            if (val == null)
            {
                val = string.Empty;
            }

            return val;
         }

        protected String GetGroupDisplayNameToRestrictAsFormattedString()
        {

            // Keyed by the enum value GroupConstraint rather than a Type; see GetConstraintParameter.
            string val = (String)GetConstraintParameter(TConstraintType.GroupConstraint);

            if (val == null)
            {
                val = string.Empty;
            }

            return val;
        }

        protected String GetRelativeGroupDisplayNameToRestrictAsFormattedString()
        {

            // Keyed by RelativeGroupConstraint, which marks the "restrict against" group row.
            string val = (String)GetConstraintParameter(TConstraintType.RelativeGroupConstraint);

            if (val == null)
            {
                val = string.Empty;
            }

            return val;
        }

        #endregion


        #region Methods for recording scenario parameter values or member variables
        /// <summary>
        /// Appends three rows (value type, operator, value) to the Parameters table without
        /// removing existing rows. Enum defaults are stored as Utility strings and the value as a
        /// boxed Double, the forms CreateConstraint and the getters read back. If earlier rows
        /// remain, lookups return the later ones: after this method and then the group version, the
        /// Value lookup yields .5, not .05.
        /// </summary>
        protected void PopulateParametersTableForPortfolioConstraint(TConstraintValueType  defaultValueType = TConstraintValueType.ePercentagePerYear,
                                                                     TConstraintOperator defaultOperator = TConstraintOperator.GreaterOrEqual,
                                                                     Double defaultValue = .05)
        {

            //Portfolio attribute to restrict
            ConstraintsDataSet.ParametersRow portfolioAttributeRow = m_constraintsDataSet.Parameters.NewParametersRow();
            portfolioAttributeRow.ParameterLabel = "Portfolio attribute to restrict";
            portfolioAttributeRow.ParameterValue = Utility.ConstraintValueTypeToString(defaultValueType);
            portfolioAttributeRow.ParameterType = typeof( TConstraintValueType);
            m_constraintsDataSet.Parameters.AddParametersRow(portfolioAttributeRow);

            //operator
            ConstraintsDataSet.ParametersRow operatorRow = m_constraintsDataSet.Parameters.NewParametersRow();
            operatorRow.ParameterLabel = "Operator";
            operatorRow.ParameterValue =Utility.ConstraintOperatorToString(defaultOperator);
            operatorRow.ParameterType = typeof(TConstraintOperator); 
            m_constraintsDataSet.Parameters.AddParametersRow(operatorRow);

            // Value
            ConstraintsDataSet.ParametersRow valueRow = m_constraintsDataSet.Parameters.NewParametersRow();
            valueRow.ParameterLabel = "Value";
            valueRow.ParameterValue = defaultValue;
            valueRow.ParameterType = typeof(Double);
            m_constraintsDataSet.Parameters.AddParametersRow(valueRow);
        }

        /// <summary>
        /// Adds an Asset-keyed row ahead of the same three rows. The default value type here is
        /// eDollars rather than ePercentagePerYear.
        /// </summary>
        protected void PopulateParametersTableForAssetConstraint(String defaultAssetId = null,
                                                                 TConstraintValueType defaultValueType = TConstraintValueType.eDollars,
                                                                 TConstraintOperator defaultOperator = TConstraintOperator.GreaterOrEqual,
                                                                 Double defaultValue = .05)
        {
            //Assset to restrict
            ConstraintsDataSet.ParametersRow assetAttributeRow = m_constraintsDataSet.Parameters.NewParametersRow();
            assetAttributeRow.ParameterLabel = "Asset to restrict";
            assetAttributeRow.ParameterValue = defaultAssetId; 
            assetAttributeRow.ParameterType = typeof(Asset);
            m_constraintsDataSet.Parameters.AddParametersRow(assetAttributeRow);

            //Portfolio attribute to restrict
            ConstraintsDataSet.ParametersRow portfolioAttributeRow = m_constraintsDataSet.Parameters.NewParametersRow();
            portfolioAttributeRow.ParameterLabel = "Portfolio attribute to restrict";
            portfolioAttributeRow.ParameterValue = Utility.ConstraintValueTypeToString(defaultValueType); 
            portfolioAttributeRow.ParameterType = typeof(TConstraintValueType);
            m_constraintsDataSet.Parameters.AddParametersRow(portfolioAttributeRow);

            //operator
            ConstraintsDataSet.ParametersRow operatorRow = m_constraintsDataSet.Parameters.NewParametersRow();
            operatorRow.ParameterLabel = "Operator";
            operatorRow.ParameterValue = Utility.ConstraintOperatorToString(defaultOperator); 
            operatorRow.ParameterType = typeof(TConstraintOperator);
            m_constraintsDataSet.Parameters.AddParametersRow(operatorRow);

            // Value
            ConstraintsDataSet.ParametersRow valueRow = m_constraintsDataSet.Parameters.NewParametersRow();
            valueRow.ParameterLabel = "Value";
            valueRow.ParameterValue = defaultValue; 
            valueRow.ParameterType = typeof(Double);
            m_constraintsDataSet.Parameters.AddParametersRow(valueRow);
        }

        /// <summary>
        /// The first row is keyed by the enum GroupConstraint rather than a Type. The value
        /// defaults to .5 and the value type to eDollars.
        /// </summary>
        protected void PopulateParametersTableForGroupConstraint(String defaultGroupName = null,
                                                                 TConstraintValueType defaultValueType =TConstraintValueType.eDollars,
                                                                 TConstraintOperator defaultOperator = TConstraintOperator.GreaterOrEqual,
                                                                 Double defaultValue = .5)
        {
		//group to restrict
            ConstraintsDataSet.ParametersRow groupAttributeRow = m_constraintsDataSet.Parameters.NewParametersRow();
            groupAttributeRow.ParameterLabel = "Group to restrict";
            groupAttributeRow.ParameterValue = defaultGroupName; 
            groupAttributeRow.ParameterType = TConstraintType.GroupConstraint;
            m_constraintsDataSet.Parameters.AddParametersRow(groupAttributeRow);

            //group attribute to restrict
            ConstraintsDataSet.ParametersRow portfolioAttributeRow = m_constraintsDataSet.Parameters.NewParametersRow();
            portfolioAttributeRow.ParameterLabel = "Attribute to restrict";
            portfolioAttributeRow.ParameterValue = Utility.ConstraintValueTypeToString(defaultValueType);
            portfolioAttributeRow.ParameterType = typeof(TConstraintValueType);
            m_constraintsDataSet.Parameters.AddParametersRow(portfolioAttributeRow);

            //operator
            ConstraintsDataSet.ParametersRow operatorRow = m_constraintsDataSet.Parameters.NewParametersRow();
            operatorRow.ParameterLabel = "Operator";
            operatorRow.ParameterValue = Utility.ConstraintOperatorToString(defaultOperator);
            operatorRow.ParameterType = typeof(TConstraintOperator);
            m_constraintsDataSet.Parameters.AddParametersRow(operatorRow);

            // Value
            ConstraintsDataSet.ParametersRow valueRow = m_constraintsDataSet.Parameters.NewParametersRow();
            valueRow.ParameterLabel = "Value";
            valueRow.ParameterValue = defaultValue;
            valueRow.ParameterType = typeof(Double);
            m_constraintsDataSet.Parameters.AddParametersRow(valueRow);
        }

        /// <summary>
        /// Writes five rows: the four of the group version, with ePercentageOfPortfolio and 1.0 as
        /// defaults, followed by the restrict-against group row.
        /// </summary>
        protected void PopulateParametersTableForRelativeGroupConstraint(String defaultGroupName = null,
                                                                 TConstraintValueType defaultValueType = TConstraintValueType.ePercentageOfPortfolio,
                                                                 TConstraintOperator defaultOperator = TConstraintOperator.GreaterOrEqual,
                                                                 Double defaultValue = 1.0,
                                                                 String defaultRelativeGroupName = null)
        {

            //group to restrict
            ConstraintsDataSet.ParametersRow groupAttributeRow = m_constraintsDataSet.Parameters.NewParametersRow();
            groupAttributeRow.ParameterLabel = "Group to restrict";
            groupAttributeRow.ParameterValue = defaultGroupName; 
            groupAttributeRow.ParameterType = TConstraintType.GroupConstraint;
            m_constraintsDataSet.Parameters.AddParametersRow(groupAttributeRow);

            //group attribute to restrict
            ConstraintsDataSet.ParametersRow portfolioAttributeRow = m_constraintsDataSet.Parameters.NewParametersRow();
            portfolioAttributeRow.ParameterLabel = "Attribute to restrict";
            portfolioAttributeRow.ParameterValue = Utility.ConstraintValueTypeToString(defaultValueType);
            portfolioAttributeRow.ParameterType = typeof(TConstraintValueType);
            m_constraintsDataSet.Parameters.AddParametersRow(portfolioAttributeRow);

            //operator
            ConstraintsDataSet.ParametersRow operatorRow = m_constraintsDataSet.Parameters.NewParametersRow();
            operatorRow.ParameterLabel = "Operator";
            operatorRow.ParameterValue = Utility.ConstraintOperatorToString(defaultOperator);
            operatorRow.ParameterType = typeof(TConstraintOperator);
            m_constraintsDataSet.Parameters.AddParametersRow(operatorRow);

            // Value
            ConstraintsDataSet.ParametersRow valueRow = m_constraintsDataSet.Parameters.NewParametersRow();
            valueRow.ParameterLabel = "Value";
            valueRow.ParameterValue = defaultValue; 
            valueRow.ParameterType = typeof(Double);
            m_constraintsDataSet.Parameters.AddParametersRow(valueRow);

            //group to restrict against
            ConstraintsDataSet.ParametersRow relativeGroupRow = m_constraintsDataSet.Parameters.NewParametersRow();
            relativeGroupRow.ParameterLabel = "Group to restrict against";
            relativeGroupRow.ParameterValue = defaultRelativeGroupName; 
            // RelativeGroupConstraint keeps this row separate from the GroupConstraint row above, even though both hold
            // group names.
            relativeGroupRow.ParameterType = TConstraintType.RelativeGroupConstraint;;
            m_constraintsDataSet.Parameters.AddParametersRow(relativeGroupRow);
        }
        #endregion


        /// <summary>
        /// Returns the Selected column of an AssetsForGroups row. It is the same flag
        /// SetGroupAssetAndWeight sends as SelectedAsset.
        /// </summary>
        public bool IsAssetSelected(System.Data.DataRow row)
        {
            ConstraintsDataSet.AssetsForGroupsRow assetRow = (row as ConstraintsDataSet.AssetsForGroupsRow);
            return assetRow.Selected;
        }

        /// <summary>
        /// Applies the same target checks as FormatConstraintDescriptionString. For each listed
        /// action type, it is enabled exactly when that method would build a full sentence. It
        /// starts at true, so a portfolio constraint and any unlisted action type stay enabled,
        /// while None and eDummyAction turn it off.
        /// </summary>
        public bool IsAddConstraintButtonEnabled(TConstraintActionType actionType)
        {
            bool returnValue = true;

            switch (actionType)
            {
                case TConstraintActionType.CreatePortfolioConstraint:
           
                    break;
                case TConstraintActionType.CreateAssetConstraint:
                    if (GetAssetDisplayNameToRestrictAsFormattedString() == string.Empty)
                    {
                        returnValue = false;
                    }
                    break;
                case TConstraintActionType.CreateGroupConstraint:        
                   if (GetGroupDisplayNameToRestrictAsFormattedString() == string.Empty )
                    {
                        returnValue = false;
                    }
                   break;
           case TConstraintActionType.CreateRelativeGroupConstraint:
                   if (GetGroupDisplayNameToRestrictAsFormattedString() == string.Empty || GetRelativeGroupDisplayNameToRestrictAsFormattedString() == string.Empty)
                    {
                        returnValue = false;
                    }
                    break;
               case TConstraintActionType.None:
                case TConstraintActionType.eDummyAction:
                   returnValue = false;   
                break;
            }

            return returnValue;

        }
    }
}
