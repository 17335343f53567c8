/*
 * Keeps a constraints editing form in step with a message-driven backend through DevExpress grids,
 * combos, a list, a tab control, a button and a label. The constructor registers each GUI element
 * ID with a message subject, a fill callback and an external-change handler. RepopulateForm then
 * issues the first requests, and later backend notifications reach the same callbacks. Each
 * callback rebuilds a table of the shared m_constraintsDataSet and rebinds its control. Edits to
 * min, max and transaction cost cells in the asset weights grid are sent back through
 * SetMinConstraint, SetMaxConstraint and SetAssetAttribute. Name lookups in later callbacks read
 * the asset and group tables that earlier callbacks filled, so the order in which replies arrive
 * affects the text shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;

using BelteTroTypes;
using WPA30Session;
using EvdeNor.Datasets;
using WPA30Messaging;
using SoldaNor;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.Text;

namespace EvdeNor
{
    // Concrete view controller for the FormConstraints class
    public class WFConstraintsViewController : ConstraintsViewController
    {
        #region Private Fields

        /// <summary>
        /// Set by GetBenchmarkOnePortfolioIDCallback from whether the scenario's benchmark-one
        /// portfolio ID holds valid data. It is read through HasBenchmarkOne when the constraint
        /// parameter cell editors are built.
        /// </summary>
        private bool m_existBenchmarkOne;
        /// <summary>
        /// Same pattern as m_existBenchmarkOne, but fed by the benchmark-two portfolio ID callback.
        /// </summary>
        private bool m_existBenchmarkTwo;
        /// <summary>
        /// Set by GetCurrentPortfolioIDCallback. Like the two benchmark flags, it stays false until
        /// a successful reply with valid data arrives, because bool fields default to false.
        /// </summary>
        private bool m_existCurrent;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Exposes the same backing field that every callback clears and refills.
        /// InitializeGridPastingEventHandlers attaches its ColumnChanged handler to the
        /// AssetWeightsConstraints table of whichever dataset is assigned when it runs. If a
        /// different dataset is assigned afterwards, that handler is not moved onto it.
        /// </summary>
        public ConstraintsDataSet ConstraintsDataSet
        {
            get
            {
                return m_constraintsDataSet;
            }
            set
            {
                m_constraintsDataSet = value;
            }
        }

        /// <summary>
        /// A plain pass-through to the inherited portfolios dataset field, with no change
        /// notification or rebinding on set.
        /// </summary>
        public PortfoliosDataSet PortfoliosDataSource
        {
            get
            {
                return m_portfoliosDataSet;
            }
            set
            {
                m_portfoliosDataSet = value;
            }
        }

        /// <summary>
        /// Within this class, only GetConstraintActionTypeListCallback writes the backing field,
        /// casting the scenario variable's integer value to the enum.
        /// DoOnGridViewCustomRowCellEditForConstraintParameters reads it to choose which editors
        /// the parameter grid offers.
        /// </summary>
        public TConstraintActionType ConstraintActionType
        {
            get
            {
                return m_constraintActionType;
            }
        }

        #endregion Public Properties

        #region Private Properties

        /// <summary>
        /// Read-only view of m_existBenchmarkOne. It is forwarded to the formatting helper so
        /// editor choices can depend on whether a first benchmark exists.
        /// </summary>
        private bool HasBenchmarkOne
        {
            get
            {
                return m_existBenchmarkOne;
            }
        }

        /// <summary>
        /// Read-only view of m_existBenchmarkTwo, forwarded the same way as HasBenchmarkOne.
        /// </summary>
        private bool HasBenchmarkTwo
        {
            get
            {
                return m_existBenchmarkTwo;
            }
        }

        /// <summary>
        /// Read-only view of m_existCurrent, forwarded alongside the benchmark flags when parameter
        /// cell editors are customized.
        /// </summary>
        private bool HasCurrent
        {
            get
            {
                return m_existCurrent;
            }
        }

        #endregion Private Properties

        #region Constructor/Destructor

        // Explicit constructor
        public WFConstraintsViewController(WPA30Session.Session session) : base(session)
        {
            // Initialize observer and initiate action data structures

            PopulateCommonObserverDictionary(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_ASSETS_MINMAX_GRID,
                                                TMessageSubject.Asset,
                                                TMessageAction.Get,
                                                TExternalObserverObject.SelectedAssets,
                                                GetSelectedAssetsMinMaxGridCallback,
                                                OnExternalObserverObjectChange);
            // Registers the asset weights grid. A Get on the MinMaxConstraint subject is answered
            // by GetMinMaxConstraintsCallback, and a change to MinMaxConstraints elsewhere is
            // routed back through OnExternalObserverObjectChange, so the grid's min and max cells
            // follow the backend.
            PopulateCommonObserverDictionary(TGUIElementID.GUI_ELEMENT_ASSET_WEIGHTS_CONSTRAINTS_GRID,
                                                TMessageSubject.MinMaxConstraint,
                                                TMessageAction.Get,
                                                TExternalObserverObject.MinMaxConstraints,
                                                GetMinMaxConstraintsCallback,
                                                OnExternalObserverObjectChange);
            // Registers the main constraints grid. Its Constraint replies are turned into readable
            // descriptions by GetConstraintsGridCallback.
            PopulateCommonObserverDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINTS_MAIN_GRID,
                                                TMessageSubject.Constraint,
                                                TMessageAction.Get,
                                                TExternalObserverObject.Constraints,
                                                GetConstraintsGridCallback,
                                                OnExternalObserverObjectChange);
            // Registers the transaction cost grid with its own change handler, which re-requests
            // only the TransactionCost attribute. RepopulateForm does not initiate this element.
            // Instead, GetSelectedAssetsMinMaxGridCallback requests the attribute asset by asset
            // once the asset rows exist.
            PopulateCommonObserverDictionary(TGUIElementID.GUI_ELEMENT_TRANSACTION_COST_GRID,
                                                TMessageSubject.AssetAttribute,
                                                TMessageAction.Get,
                                                TExternalObserverObject.AssetAttributes,
                                                GetTransactionCostGridCallback,
                                                OnTransactionCostExternalObjectchange,
                                                false);

            // The list, tab, parameter grid, add button and label registered next all watch the
            // same eConstraintActionType scenario variable. One change of action type therefore
            // drives five separate callbacks, each updating only its own control.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LIST,
                                                TMessageSubject.ScenarioVariable,
                                                TMessageAction.Get,
                                                TScenarioParameterID.eConstraintActionType,
                                                GetConstraintActionTypeListCallback,
                                                OnScenarioVariableExternalObjectChange);
            // Tab selection follows the action type. The mapping from action type to page index
            // lives in GetConstraintActionTypeTabCallback.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_TAB,
                                                TMessageSubject.ScenarioVariable,
                                                TMessageAction.Get,
                                                TScenarioParameterID.eConstraintActionType,
                                                GetConstraintActionTypeTabCallback,
                                                OnScenarioVariableExternalObjectChange);
            // The parameter grid is rebound to the Parameters table whenever the action type
            // changes.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_PARAMETER_GRID,
                                                TMessageSubject.ScenarioVariable,
                                                TMessageAction.Get,
                                                TScenarioParameterID.eConstraintActionType,
                                                GetConstraintActionTypeParameterGridCallback,
                                                OnScenarioVariableExternalObjectChange);
            // The add button's Enabled state is recomputed from the action type on every change.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_ADD_BUTTON,
                                                TMessageSubject.ScenarioVariable,
                                                TMessageAction.Get,
                                                TScenarioParameterID.eConstraintActionType,
                                                GetConstraintActionTypeButtonCallback,
                                                OnScenarioVariableExternalObjectChange);
            // Besides setting the label, this callback refills the Parameters table with defaults
            // for the new action type.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LABEL,
                                                TMessageSubject.ScenarioVariable,
                                                TMessageAction.Get,
                                                TScenarioParameterID.eConstraintActionType,
                                                GetConstraintActionTypeLabelCallback,
                                                OnScenarioVariableExternalObjectChange);
            // The current, benchmark-one and benchmark-two portfolio ID variables feed only the
            // three existence flags. No control is changed by their callbacks.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GUI_ELEMENT_CURRENT_PORTFOLIO_ID,
                                                TMessageSubject.ScenarioVariable,
                                                TMessageAction.Get,
                                                TScenarioParameterID.CurrentPortfolioID,
                                                GetCurrentPortfolioIDCallback,
                                                OnScenarioVariableExternalObjectChange);
            // Benchmark-one portfolio ID; its callback sets m_existBenchmarkOne.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GUI_ELEMENT_BENCHMARK_ONE_PORTFOLIO_ID,
                                                TMessageSubject.ScenarioVariable,
                                                TMessageAction.Get,
                                                TScenarioParameterID.BenchmarkOnePortfolioID,
                                                GetBenchmarkOnePortfolioIDCallback,
                                                OnScenarioVariableExternalObjectChange);
            // Benchmark-two portfolio ID; its callback sets m_existBenchmarkTwo.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GUI_ELEMENT_BENCHMARK_TWO_PORTFOLIO_ID,
                                                TMessageSubject.ScenarioVariable,
                                                TMessageAction.Get,
                                                TScenarioParameterID.BenchmarkTwoPortfolioID,
                                                GetBenchmarkTwoPortfolioIDCallback,
                                                OnScenarioVariableExternalObjectChange);

            // The selected-assets combo is filled with asset display names. Its callback also
            // rebuilds AssetsForRepositoryItem, which later lookups use to turn asset IDs into
            // display names.
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_ASSETS_REPOSITORY_COMBO,
                                               TMessageSubject.Asset,
                                               TMessageAction.Get,
                                               GetSelectedAssetsRepositoryItemComboCallback,
                                               true); // get cache, don't need to monitor back since it would be same as minmaxconstraints
            // Watching SelectedAssets lets a change in the asset selection refill both the combo
            // and the ID-to-name lookup table.
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_ASSETS_REPOSITORY_COMBO,
                                                TExternalObserverObject.SelectedAssets,
                                                OnExternalObserverObjectChange, true);
            // the repository combo used in the constraint description groups grid gets all the groups created
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_GROUPS_REPOSITORY_COMBO,
                                               TMessageSubject.GroupDefinition,
                                               TMessageAction.Get,
                                               GetGroupsRepositoryItemComboCallback,
                                               true);
            // Both group combos share GetGroupsRepositoryItemComboCallback, so each is refilled
            // with the full list of group display names.
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_GROUPS_REPOSITORY_COMBO,
                                                TExternalObserverObject.GroupDefinitions,
                                                OnExternalObserverObjectChange, true);
            // the combo used to create new groups gets all the groups created
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_RELATIVE_GROUPS_REPOSITORY_COMBO,
                                               TMessageSubject.GroupDefinition,
                                               TMessageAction.Get,
                                               GetGroupsRepositoryItemComboCallback,
                                               true);
            // The same observer on GroupDefinitions keeps the relative-groups combo in step with
            // group creation and deletion.
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_RELATIVE_GROUPS_REPOSITORY_COMBO,
                                                TExternalObserverObject.GroupDefinitions,
                                                OnExternalObserverObjectChange, true);
            // the groups grid on the advanced mode
            m_CommonViewController.PopulateInitiateActionDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_GROUPS_GRID,
                                               TMessageSubject.GroupDefinition,
                                               TMessageAction.Get,
                                               GetGroupDefinitionsGridCallback,
                                               true);
            // Group definition replies rebuild the Groups table. The constraint descriptions and
            // the selected-group asset grid both look group IDs up in that table.
            m_CommonViewController.PopulateObserverDictionary(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_GROUPS_GRID,
                                                TExternalObserverObject.GroupDefinitions, // all groups created
                                                OnExternalObserverObjectChange, true);

            // The selected group ID is a scenario variable rather than local state.
            // DoOnGroupsGridFocusedRowChanged writes it, and GetGroupsGridSelectedGroupIDCallback
            // reads it back to fill the per-group asset grid.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_GROUP_ID,
                                               TMessageSubject.ScenarioVariable,
                                               TMessageAction.Get,
                                               TScenarioParameterID.eConstraintGroupsGridSelectedGroupID,
                                               GetGroupsGridSelectedGroupIDCallback,
                                               OnScenarioVariableExternalObjectChange); // connect the groups grid and the selected assets grid
            // The advanced-mode flag only toggles the visibility of the Weight column in the
            // per-group asset grid.
            m_CommonViewController.PopulateScenarioDictionary(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_ASSETS_GRID_ADVANCED_MODE,
                                               TMessageSubject.ScenarioVariable,
                                               TMessageAction.Get,
                                               TScenarioParameterID.eConstraintAssetsGridAdvancedOn,
                                               GetAssetsGridAdvancedModeGridCallback,
                                               OnScenarioVariableExternalObjectChange); // switch between simple mode and advanced mode

            // Runs after every dictionary entry above has been registered.
            InitializeConstraintsDataSet();
        }


        // Destructor
        ~WFConstraintsViewController()
        {
        }

        #endregion Constructor/Destructor

        #region Form Control Initialization

        // hookup column changed event handlers to pasting in the grid
        // we don't hook this up to grid cell change, cause it would be handled
        // after changing value has been stored. By the time we issue constraints,
        // data about both min and max would be available.
        private void InitializeGridPastingEventHandlers()
        {
            // Hook to Datatable AssetWeightsConstraints DataTable column change event handler
            ConstraintsDataSet.AssetWeightsConstraints.ColumnChanged += new DataColumnChangeEventHandler(DoOnAssetsWeightConstraintsColumnChangedForPasteFromClipboard);

            // Hook to AssetWeightsConstraints grid cell changed event handler
            GridControl assetWeightsConstraintsGrid = (m_GUIElementControlDictionary[TGUIElementID.GUI_ELEMENT_ASSET_WEIGHTS_CONSTRAINTS_GRID] as GridControl);
            (assetWeightsConstraintsGrid.MainView as GridView).CellValueChanged += new CellValueChangedEventHandler(DoOnAssetWeightsConstraintsCellValuechanged);

        }
        #endregion Control Initialization

        #region Messaging Callbacks

        /// <summary>
        /// Updates m_existCurrent from the current portfolio ID scenario variable. The control
        /// argument is not used.
        /// </summary>
        private void GetCurrentPortfolioIDCallback(object control, IScenarioVariableMessage m)
        {
            // The parameter ID is checked as well as success. A failed reply, or one for another
            // parameter, leaves the flag at its previous value.
            if ((m.ParameterID == TScenarioParameterID.CurrentPortfolioID)
                && (m.Successful))
            {
                // The payload is cast directly to IntData. The flag then records only whether that
                // integer is valid, not what its value is.
                IntData i = (IntData)m.GetData(TMessageData.Data);
                // A valid ID marks the current portfolio as present. An invalid one clears the
                // flag, so removing the portfolio turns the flag back off.
                if (i.IsValidData())
                {
                    m_existCurrent = true;
                }
                else
                {
                    m_existCurrent = false;
                }
            }
        }

        /// <summary>
        /// Same logic as GetCurrentPortfolioIDCallback, applied to the benchmark-one portfolio ID
        /// and m_existBenchmarkOne.
        /// </summary>
        private void GetBenchmarkOnePortfolioIDCallback(object control, IScenarioVariableMessage m)
        {
            if ((m.ParameterID == TScenarioParameterID.BenchmarkOnePortfolioID)
                && (m.Successful))
            {
                IntData i = (IntData)m.GetData(TMessageData.Data);
                if (i.IsValidData())
                {
                    m_existBenchmarkOne = true;
                }
                else
                {
                    m_existBenchmarkOne = false;
                }
            }
        }

        /// <summary>
        /// Same logic again for the benchmark-two portfolio ID and m_existBenchmarkTwo.
        /// </summary>
        private void GetBenchmarkTwoPortfolioIDCallback(object control, IScenarioVariableMessage m)
        {
            if ((m.ParameterID == TScenarioParameterID.BenchmarkTwoPortfolioID)
                && (m.Successful))
            {
                IntData i = (IntData)m.GetData(TMessageData.Data);
                if (i.IsValidData())
                {
                    m_existBenchmarkTwo = true;
                }
                else
                {
                    m_existBenchmarkTwo = false;
                }
            }
        }

        // callback for initiating the constraint type list control
        private void GetConstraintActionTypeListCallback(object control, IScenarioVariableMessage m)
        {
            // On a failed reply the list selection and the cached action type both stay as they
            // were.
            if (m.Code == TMessageResponseCode.Success)
            {
                //make sure the control is of the right type
                ListBoxControl listBoxControl = control as ListBoxControl;
                // None has no list entry, so the selection is cleared with index -1. Any other
                // value is converted to its display string and selected by value, so the list
                // items must be exactly those strings.
                if( m.EnumIntValue == (int) TConstraintActionType.None)
                {
                    listBoxControl.SelectedIndex = -1;
                }
                else
                {
                    listBoxControl.SelectedValue = Utility.ConstraintActionTypeToString((TConstraintActionType)m.EnumIntValue);
                }
                // The cached action type is updated only here. It is what ConstraintActionType
                // returns to the parameter-grid editor logic.
                m_constraintActionType = (TConstraintActionType)m.EnumIntValue;
            }
        }

        // callback for initiating the constraint type tab control
        private void GetConstraintActionTypeTabCallback(object control, IScenarioVariableMessage m)
        {
            // Pages are chosen by fixed index. The four create types share page 1, ManageGroups
            // uses page 2 and None uses page 0. An action type outside these cases leaves the
            // current page unchanged.
            if (m.Code == TMessageResponseCode.Success)
            {
                //make sure the control is of the right type
                XtraTabControl tabControl = control as XtraTabControl;
                switch ((TConstraintActionType)m.EnumIntValue)
                {
                    case TConstraintActionType.CreatePortfolioConstraint:
                    case TConstraintActionType.CreateAssetConstraint:
                    case TConstraintActionType.CreateGroupConstraint:
                    case TConstraintActionType.CreateRelativeGroupConstraint:
                        tabControl.SelectedTabPageIndex = 1;
                        break;
                    case TConstraintActionType.ManageGroups:
                        tabControl.SelectedTabPageIndex = 2;
                        break;
                    case TConstraintActionType.None:
                        tabControl.SelectedTabPageIndex = 0;
                        break;
                }
            }
        }

        // callback for initiating the simple button control
        private void GetConstraintActionTypeButtonCallback(object control, IScenarioVariableMessage m)
        {
            // The enable rule lives in IsAddConstraintButtonEnabled. This callback only applies
            // its result to the button.
            if (m.Code == TMessageResponseCode.Success)
            {
                (control as SimpleButton).Enabled = IsAddConstraintButtonEnabled((TConstraintActionType)m.EnumIntValue);
            }
        }

        // callback for initiating the label control
        private void GetConstraintActionTypeLabelCallback(object control, IScenarioVariableMessage m)
        {
            // Clearing Parameters first means ManageGroups, None or any unlisted action type
            // leaves the table empty, while the label text is still replaced.
            if (m.Code == TMessageResponseCode.Success)
            {
                // clear the constraint parameters
                m_constraintsDataSet.Parameters.Clear();

                // repopulate the constraint parameter dataset with default values
                switch ((TConstraintActionType)m.EnumIntValue)
                {
                    // Each create type seeds the parameter rows with its own value type, a
                    // no-constraint operator and a starting value. This case passes 0.05 with a
                    // benchmark-percentage value type.
                    case TConstraintActionType.CreatePortfolioConstraint:
                        PopulateParametersTableForPortfolioConstraint(TConstraintValueType.CONSTRAINT_VALUE_PERCENTAGE_BENCHMARK, TConstraintOperator.CONSTRAINT_OPERATOR_NO_CONSTRAINT
                                                                    , 0.05);
                        break;
                    // The empty string leaves the target asset unset until the user chooses one
                    // from the selected-assets combo.
                    case TConstraintActionType.CreateAssetConstraint:
                        PopulateParametersTableForAssetConstraint("", TConstraintValueType.Weight, TConstraintOperator.CONSTRAINT_OPERATOR_NO_CONSTRAINT
                                                                    , 0.05);
                        break;
                    // Group constraints start with an empty group, the Weight value type and a
                    // starting value of 0.50.
                    case TConstraintActionType.CreateGroupConstraint:
                        PopulateParametersTableForGroupConstraint("", TConstraintValueType.Weight, TConstraintOperator.CONSTRAINT_OPERATOR_NO_CONSTRAINT
                                                                    , 0.50);
                        break;
                    // Relative group constraints take two group targets, both empty here, the
                    // ratio value type and a starting value of 1.00.
                    case TConstraintActionType.CreateRelativeGroupConstraint:
                        PopulateParametersTableForRelativeGroupConstraint("", TConstraintValueType.CONSTRAINT_VALUE_RATIO, TConstraintOperator.CONSTRAINT_OPERATOR_NO_CONSTRAINT,
                                                                    1.00, "");
                        break;
                }
                (control as LabelControl).Text = FormatConstraintDescriptionString((TConstraintActionType)m.EnumIntValue);
            }
        }

        // callback for updating the grid for the constraint parameters
        private void GetConstraintActionTypeParameterGridCallback(object control, IScenarioVariableMessage m)
        {
            // Rebinds the parameter grid to the Parameters table, which
            // GetConstraintActionTypeLabelCallback refills on the same action type change.
            if (m.Code == TMessageResponseCode.Success)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;
                gridControl.BeginUpdate();
                gridControl.DataSource = m_constraintsDataSet;
                // DataTable.ToString returns the table name when no display expression is set, so
                // this binds the grid to the Parameters table by name.
                gridControl.DataMember = m_constraintsDataSet.Parameters.ToString();
                gridControl.RefreshDataSource();
                gridControl.EndUpdate();
                // The parameter label column is passed in the column-name list given to the
                // formatting helper.
                WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.tdmGeneral
                    , new List<string> { m_constraintsDataSet.Parameters.ParameterLabelColumn.ColumnName }
                    , true, false, 120); // no need to sort grid view
            }
        }

        // callback for initializing the repository item combo that contains all the assets selected in the grid
        private void GetSelectedAssetsRepositoryItemComboCallback(object control, IAssetsMessage m)
        {
            // Rebuilds both the ID-to-display-name table and the combo items from the same reply.
            if (m.Code == TMessageResponseCode.Success)
            {
                // AssetsForRepositoryItem serves as a lookup table elsewhere. Group asset names,
                // constraint descriptions and new group definitions all read it, so it must be
                // filled before those run to show display names.
                m_constraintsDataSet.AssetsForRepositoryItem.Clear();
                // AssetNames and AssetDisplayNames are read as parallel lists by index. A shorter
                // display-name list would throw here.
                for(int i = 0; i < m.AssetNames.Count; i++)
                {
                    ConstraintsDataSet.AssetsForRepositoryItemRow newRow = m_constraintsDataSet.AssetsForRepositoryItem.NewAssetsForRepositoryItemRow();
                    newRow.AssetID = m.AssetNames[i];
                    newRow.AssetDisplayName = m.AssetDisplayNames[i];
                    m_constraintsDataSet.AssetsForRepositoryItem.AddAssetsForRepositoryItemRow(newRow);
                }

                // The combo is configured as a click-to-open picker with no text editor and no
                // focus. Its items are the display names, not the asset IDs.
                RepositoryItemComboBox assetSelectionRepositoryItem = control as RepositoryItemComboBox;
                assetSelectionRepositoryItem.AllowFocused = false;
                assetSelectionRepositoryItem.TextEditStyle = TextEditStyles.HideTextEditor;
                assetSelectionRepositoryItem.ShowDropDown = ShowDropDown.SingleClick;
                assetSelectionRepositoryItem.Items.Clear();
                assetSelectionRepositoryItem.Items.AddRange(m.AssetDisplayNames);
            }
        }

        // callback for initializing the repository item combo that contains all the groups selected in the grid
        private void GetGroupsRepositoryItemComboCallback(object control, IGroupDefinitionsMessage m)
        {
            // Fills the combo with group display names only. Unlike the asset combo, no ID lookup
            // table is rebuilt here.
            if (m.Code == TMessageResponseCode.Success)
            {
                RepositoryItemComboBox groupsRepositoryItemCombo = control as RepositoryItemComboBox;
                groupsRepositoryItemCombo.AllowFocused = false;
                groupsRepositoryItemCombo.TextEditStyle = TextEditStyles.HideTextEditor;
                groupsRepositoryItemCombo.ShowDropDown = ShowDropDown.SingleClick;
                groupsRepositoryItemCombo.Items.Clear();
                groupsRepositoryItemCombo.Items.AddRange(m.GroupDisplayNames);
            }
        }

        // callback for updating the grid that contains all the group information
        private void GetGroupDefinitionsGridCallback(object control, IGroupDefinitionsMessage m)
        {
            // Rebuilds the Groups table from the reply and rebinds the groups grid, keeping the
            // focused row where it was.
            if (m.Code == TMessageResponseCode.Success)
            {
                GridControl groupsGrid = control as GridControl;
                GridView gridView = (GridView)groupsGrid.MainView;

                // disconnect the datatable change handler temporarily
                gridView.FocusedRowChanged -= DoOnGroupsGridFocusedRowChanged;
                // Without unhooking RowChanged, each row added below would fire
                // DoOnGroupsTableRowChanged and send a new group definition for a group that
                // already exists. FocusedRowChanged is unhooked so that rebinding does not push a
                // new selected group ID.
                m_constraintsDataSet.Groups.RowChanged -= DoOnGroupsTableRowChanged;

                // record the grid view focused row;
                int gridSelectedRowHandle = gridView.FocusedRowHandle;

                // The group arrays are read by the same index. Assets, Weights and SelectedAssets
                // each hold one per-group array, stored whole in the row.
                m_constraintsDataSet.Groups.Clear();
                for (int i = 0; i < m.GroupIDs.Count; i++)
                {
                    ConstraintsDataSet.GroupsRow newRow = m_constraintsDataSet.Groups.NewGroupsRow();
                    newRow.GroupID = m.GroupIDs[i];
                    newRow.Name = m.GroupDisplayNames[i];
                    newRow.Assets = m.AssetIDs[i];
                    newRow.Weights = m.Weights[i];
                    newRow.SelectedAssets = m.SelectedAssets[i];
                    m_constraintsDataSet.Groups.AddGroupsRow(newRow);
                }

                // The grid is updated inside BeginUpdate/EndUpdate and then refreshed, so the view
                // redraws once after the table has been fully rebuilt.
                groupsGrid.BeginUpdate();
                groupsGrid.DataSource = m_constraintsDataSet;
                groupsGrid.DataMember = m_constraintsDataSet.Groups.ToString();
                groupsGrid.EndUpdate();
                groupsGrid.RefreshDataSource();

                // restore the selected row handle
                gridView.FocusedRowHandle = gridSelectedRowHandle;

                // reconnect the handle and the datatable
                m_constraintsDataSet.Groups.RowChanged += DoOnGroupsTableRowChanged;
                // Handlers are reattached only after the focused row has been restored. Because of
                // that, restoring focus does not itself send a selected-group update.
                gridView.FocusedRowChanged += DoOnGroupsGridFocusedRowChanged;

                // The groups grid is formatted with the Name column in the column-name list passed
                // to the helper.
                WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.tdmGeneral
                    , new List<string> { m_constraintsDataSet.Groups.NameColumn.ColumnName }
                    , true, false, 120); // no need to sort grid
            }
        }

        // callback for handling seleting another group
        private void GetGroupsGridSelectedGroupIDCallback(object control, IScenarioVariableMessage m)
        {
            // Fills AssetsForGroups with one row per asset of the selected group, then rebinds the
            // per-group asset grid.
            if (m.Code == TMessageResponseCode.Success)
            {
                // A null or NaN selected ID leaves both the table and the grid untouched.
                if (m.DoubleValue != null)
                {
                    if (!Double.IsNaN((double)m.DoubleValue))
                    {
                        // The table is cleared before validation. A negative or unknown ID
                        // therefore leaves AssetsForGroups empty, but the grid is not rebound in
                        // that case.
                        m_constraintsDataSet.AssetsForGroups.Clear();

                        // find the groups row with the selected group id
                        // do not just set the dataset find rows parameter to be groupid, cause it might be an invalid value
                        // we would not reach the private backing store group id case statement
                        ConstraintsDataSet.GroupsRow selectedGroupsRow = (ConstraintsDataSet.GroupsRow)m_constraintsDataSet.Groups.Rows.Find(m.DoubleValue);

                        // Negative values come from DoOnGroupsGridFocusedRowChanged when no data
                        // row is focused, and they are rejected here. The lookup uses Rows.Find on
                        // the primary key, so the Groups table must already be loaded for a real
                        // ID to match.
                        if (m.DoubleValue >= 0 && selectedGroupsRow != null) // valid value
                        {
                            // The stored arrays are cast back to their element types. The assets,
                            // selection flags and weights are paired by index in the loops below.
                            List<string> assetIDs = ((string[])selectedGroupsRow.Assets).ToList<string>();
                            List<string> assetDisplayNames = new List<string>();
                            for (int i = 0; i < assetIDs.Count; i++)
                            {
                                // Each asset ID is turned into its display name through the
                                // AssetsForRepositoryItem lookup table.
                                ConstraintsDataSet.AssetsForRepositoryItemRow displayNameRow = (ConstraintsDataSet.AssetsForRepositoryItemRow)m_constraintsDataSet.AssetsForRepositoryItem.Rows.Find(assetIDs[i]);
                                if (displayNameRow != null)
                                {
                                    assetDisplayNames.Add(displayNameRow.AssetDisplayName);
                                }
                                else
                                {
                                    // When the lookup misses, the raw ID is shown instead of
                                    // failing. For example, an ID missing from
                                    // AssetsForRepositoryItem appears as the ID string itself.
                                    assetDisplayNames.Add(assetIDs[i]); // this might happen just after we delete an asset, and before we save the configuration
                                }
                            }
                            List<bool> selected = ((bool[])selectedGroupsRow.SelectedAssets).ToList<bool>();
                            List<double> weights = ((double[])selectedGroupsRow.Weights).ToList<double>();
                            long groupID = selectedGroupsRow.GroupID;

                            // This second clear has no effect, because the table was already
                            // cleared above and nothing has been added to it since.
                            m_constraintsDataSet.AssetsForGroups.Clear();
                            // Every new row carries the group ID, so edits in this grid can be
                            // traced back to their group.
                            for (int i = 0; i < assetIDs.Count; i++)
                            {
                                ConstraintsDataSet.AssetsForGroupsRow newRow = m_constraintsDataSet.AssetsForGroups.NewAssetsForGroupsRow();
                                newRow.AssetID = assetIDs[i];
                                newRow.AssetDisplayName = assetDisplayNames[i];
                                newRow.Selected = selected[i];
                                newRow.Weight = weights[i];
                                newRow.GroupID = groupID;
                                m_constraintsDataSet.AssetsForGroups.AddAssetsForGroupsRow(newRow);
                            }

                            // The control registered for this variable is the per-group asset
                            // grid, bound here to AssetsForGroups.
                            GridControl assetSelectionGrid = control as GridControl;
                            GridView gridView = (GridView)assetSelectionGrid.MainView;
                            assetSelectionGrid.BeginUpdate();
                            assetSelectionGrid.DataSource = m_constraintsDataSet;
                            assetSelectionGrid.DataMember = m_constraintsDataSet.AssetsForGroups.ToString();
                            assetSelectionGrid.EndUpdate();
                            assetSelectionGrid.RefreshDataSource();

                            // The asset display name column is passed in the column-name list
                            // given to the helper.
                            WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.tdmGeneral
                                , new List<string> { m_constraintsDataSet.AssetsForGroups.AssetDisplayNameColumn.ColumnName }
                                , true, false, 120);
                        }
                    }
                }
            }
        }

        // callback for updating the visibility of the group grid
        private void GetAssetsGridAdvancedModeGridCallback(object control, IScenarioVariableMessage m)
        {
            // Only the Weight column's visibility changes with the mode. The data in the table
            // stays the same.
            if (m.Code == TMessageResponseCode.Success)
            {
                GridControl groupSelectionGrid = control as GridControl;
                GridView gridView = (GridView)groupSelectionGrid.MainView;

                // The column is looked up by the table's column name. The grid must already have
                // that column, or the indexer returns no column.
                gridView.Columns[m_constraintsDataSet.AssetsForGroups.WeightColumn.ColumnName].Visible = m.BoolValue;
            }
        }

        // callback for updating the grid that contains all the selected assets constraints information
        private void GetSelectedAssetsMinMaxGridCallback(object control, IAssetsMessage m)
        {
            // Rebuilds the asset weights table with one row per selected asset. Min, max and
            // transaction cost arrive through separate callbacks.
            if (m.Code == TMessageResponseCode.Success)
            {
                // update the grid view
                m_constraintsDataSet.AssetWeightsConstraints.Clear();
                // Order is set to the message index. For example, the third asset gets Order 2, so
                // SortByDisplayOrder shows assets in the order the backend sent them.
                for (int i = 0; i < m.AssetNames.Count; ++i)
                {
                    ConstraintsDataSet.AssetWeightsConstraintsRow newRow = (ConstraintsDataSet.AssetWeightsConstraintsRow)m_constraintsDataSet.AssetWeightsConstraints.NewRow();
                    newRow.SeriesName = m.AssetNames[i];
                    newRow.DisplayName = m.AssetDisplayNames[i];
                    newRow.Order = (decimal)i; // for sort by order
                    m_constraintsDataSet.AssetWeightsConstraints.Rows.Add(newRow);
                }

                // The grid is bound before the per-asset requests below, so their replies fill
                // rows that already exist.
                GridControl gridControl = control as GridControl;
                gridControl.BeginUpdate();
                gridControl.DataSource = m_constraintsDataSet;
                gridControl.DataMember = m_constraintsDataSet.AssetWeightsConstraints.ToString();
                gridControl.EndUpdate();
                gridControl.RefreshDataSource();

                // Sorting is applied after binding, since the view needs its columns to sort on
                // the order value.
                WFViewController.SortByDisplayOrder(gridControl.MainView as GridView);

                // For each asset, a transaction cost request is sent and an observer is registered
                // on its attributes. The reply fills the new row, and later changes come back
                // through OnTransactionCostExternalObjectchange.
                for (int i = 0; i < m.AssetNames.Count; ++i)
                {
                    GetAssetAttribute(m.AssetNames[i], TAssetAttributeType.TransactionCost
                                        , TGUIElementID.GUI_ELEMENT_TRANSACTION_COST_GRID);
                    RegisterToMonitorExternalAssetObserver(m.AssetNames[i], TGUIElementID.GUI_ELEMENT_TRANSACTION_COST_GRID
                                        , TExternalObserverObject.AssetAttributes);
                }
            }
        }

        // callback for update the min/max grid
        private void GetMinMaxConstraintsCallback(object control, IMinMaxConstraintsMessage m)
        {
            // Applies min and max values to existing rows by series name and appends rows for
            // assets the table does not have yet.
            if (m.Successful) // the callback could be from other calls associated with setting min or max constraints
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;
                // The focused row handle is saved and restored at the end, so rebinding does not
                // move the user's selection.
                int focusedRow = gridView.FocusedRowHandle;

                for (int i = 0; i < m.AssetIDs.Count; ++i)
                {
                    // FindBySeriesName keys rows on the asset ID. An asset that has no row yet
                    // goes to the append branch.
                    ConstraintsDataSet.AssetWeightsConstraintsRow row = m_constraintsDataSet.AssetWeightsConstraints.FindBySeriesName(m.AssetIDs[i]);
                    if (row != null)
                    {
                        // The table is updated in place, so rows added by
                        // GetSelectedAssetsMinMaxGridCallback keep their display name, order and
                        // transaction cost.
                        row.Min = m.Mins[i];
                        row.Max = m.Maxs[i];
                    }
                    else
                    {
                        // just to add missing asset rows
                        m_constraintsDataSet.AssetWeightsConstraints.AddAssetWeightsConstraintsRow(i, m.AssetIDs[i], m.AssetDisplayNames[i],
                                                                                                    m.Mins[i], m.Maxs[i], 1.0, Double.NaN);
                    }
                }

                // rebind datasource
                gridControl.BeginUpdate();
                // The grid is bound and refreshed again so the changed values appear at once.
                gridControl.DataSource = m_constraintsDataSet;
                gridControl.DataMember = m_constraintsDataSet.AssetWeightsConstraints.ToString();
                gridControl.RefreshDataSource();
                gridControl.EndUpdate();

                // The display name column is passed in the column-name list given to the helper.
                WFFormattingHelper.FormatGridView(gridView, Session.Preferences, TDisplayMode.tdmGeneral
                    , new List<string> { m_constraintsDataSet.AssetWeightsConstraints.DisplayNameColumn.ColumnName }
                    , true, false, 120);

                // Restored after formatting. The handle is a row position, so it points at a
                // different asset if rows were added before it.
                gridView.FocusedRowHandle = focusedRow;
            }
        }

        // callback for update the transaction cost grid
        private void GetTransactionCostGridCallback(object control, IAssetAttributeMessage m)
        {
            // Replies for other attribute types can reach this callback. Only TransactionCost
            // replies are applied.
            if (m.Successful && m.AttributeType == TAssetAttributeType.TransactionCost)
            {
                GridControl gridControl = control as GridControl;
                GridView gridView = gridControl.MainView as GridView;

                // find the corresponding row
                ConstraintsDataSet.AssetWeightsConstraintsRow row = m_constraintsDataSet.AssetWeightsConstraints.FindBySeriesName(m.AssetName);
                // A reply for an asset with no row in the table is ignored.
                if (row != null)
                {
                    row.TransactionCost = (double)m.DoubleValue;
                }
                // Only a refresh is done, since the grid is already bound to this table.
                gridControl.RefreshDataSource();
            }
        }

        // callback for update the constraints main grid
        private void GetConstraintsGridCallback(object control, IConstraintsMessage m)
        {
            // Rebuilds the Constraints table and writes a human-readable description for each
            // constraint.
            if (m.Code != TMessageResponseCode.Success)
            {
                return;
            }

            // update the grid view, there is no need to register to the backing store for the actsons names
            m_constraintsDataSet.Constraints.Rows.Clear();
            GridControl gridControl = control as GridControl;
            GridView gridView = gridControl.MainView as GridView;
            // The focused row handle is saved before the rows are rebuilt and restored after
            // rebinding.
            int focusedRow = gridView.FocusedRowHandle;
            // All constraint arrays are read in parallel by index i, one row per constraint ID.
            for (int i = 0; i < m.ConstraintIDs.Count; ++i)
            {
                ConstraintsDataSet.ConstraintsRow newRow = m_constraintsDataSet.Constraints.NewConstraintsRow();
                newRow.ConstraintID = (int)m.ConstraintIDs[i];
                newRow.ConstraintType = (int)m.ConstraintTypes[i];
                newRow.ValueType = (int)m.ValueTypes[i];
                newRow.Value = m.Values[i];
                newRow.ActsOn = m.ActsOns[i];
                newRow.Operator = (int)m.Operators[i];
                newRow.ActsOnTwo = m.ActsOnTwos[i];
                // Each description is assembled from display strings. An unknown constraint type
                // leaves the builder empty, so that row gets an empty description.
                StringBuilder descriptionBuilder = new StringBuilder();
                switch ((TConstraintType)newRow.ConstraintType)
                {
                    // Portfolio constraints have no target, so the sentence names only the value
                    // type, operator and formatted value.
                    case TConstraintType.PortfolioConstraint:
                        {
                            descriptionBuilder.AppendFormat("{0} that restricts {1} to {2} {3}.",
                                                                Utility.ConstraintActionTypeToString(TConstraintActionType.CreatePortfolioConstraint),
                                                                Utility.ConstraintValueTypeToString(m.ValueTypes[i]).ToLower(),
                                                                Utility.ConstraintOperatorToString(m.Operators[i]),
                                                                FormatConstraintValueBasedOnValueType(m.Values[i], m.ValueTypes[i]));
                        }
                        break;
                    case TConstraintType.AssetConstraint:
                        {
                            // ActsOns holds the asset ID. It is shown as a display name if
                            // AssetsForRepositoryItem has it, and as the raw ID otherwise.
                            string assetDisplayName = (string)m.ActsOns[i];
                            ConstraintsDataSet.AssetsForRepositoryItemRow displayNameRow = m_constraintsDataSet.AssetsForRepositoryItem.FindByAssetID(assetDisplayName);
                            if (displayNameRow != null)
                            {
                                assetDisplayName = displayNameRow.AssetDisplayName;
                            }

                            descriptionBuilder.AppendFormat("{0} that restricts {1}'s {2} to {3} {4}.",
                                                                Utility.ConstraintActionTypeToString(TConstraintActionType.CreateAssetConstraint),
                                                                assetDisplayName,
                                                                Utility.ConstraintValueTypeToString(m.ValueTypes[i]).ToLower(),
                                                                Utility.ConstraintOperatorToString(m.Operators[i]),
                                                                FormatConstraintValueBasedOnValueType(m.Values[i], m.ValueTypes[i]));
                        }
                        break;
                    case TConstraintType.GroupConstraint:
                        {
                            // The group ID is looked up in the Groups table. When no row is found,
                            // ?. gives null and ?? falls back to the raw ActsOns value as text.
                            descriptionBuilder.AppendFormat("{0} that restricts {1}'s {2} to {3} {4}.",
                                                                Utility.ConstraintActionTypeToString(TConstraintActionType.CreateGroupConstraint),
                                                                ((ConstraintsDataSet.GroupsRow)m_constraintsDataSet.Groups.Rows.Find(m.ActsOns[i]))?.Name ?? m.ActsOns[i].ToString(),
                                                                Utility.ConstraintValueTypeToString(m.ValueTypes[i]).ToLower(),
                                                                Utility.ConstraintOperatorToString(m.Operators[i]),
                                                                FormatConstraintValueBasedOnValueType(m.Values[i], m.ValueTypes[i]));
                        }
                        break;
                    case TConstraintType.RelativeGroupConstraint:
                        {
                            // Two group lookups are made, one for ActsOns and one for ActsOnTwos.
                            // Each falls back to its raw ID text when the group is missing from
                            // the Groups table.
                            descriptionBuilder.AppendFormat("{0} that restricts {1}'s  to {2}'s {3} ratio to {4} {5}.",
                                                                Utility.ConstraintActionTypeToString(TConstraintActionType.CreateRelativeGroupConstraint),
                                                                ((ConstraintsDataSet.GroupsRow)m_constraintsDataSet.Groups.Rows.Find(m.ActsOns[i]))?.Name ?? m.ActsOns[i].ToString(),
                                                                ((ConstraintsDataSet.GroupsRow)m_constraintsDataSet.Groups.Rows.Find(m.ActsOnTwos[i]))?.Name ?? m.ActsOnTwos[i].ToString(),
                                                                Utility.ConstraintValueTypeToString(m.ValueTypes[i]).ToLower(),
                                                                Utility.ConstraintOperatorToString(m.Operators[i]),
                                                                FormatConstraintValueBasedOnValueType(m.Values[i], m.ValueTypes[i]));
                        }
                        break;
                }
                // This turns an action label into a noun phrase. For example, "Create a group
                // constraint that restricts…" becomes "A group constraint that restricts…". Every
                // occurrence of "Create a" in the text is replaced, not just the first.
                descriptionBuilder.Replace("Create a", "A");
                newRow.Description = descriptionBuilder.ToString();

                m_constraintsDataSet.Constraints.AddConstraintsRow(newRow);
            }
            // Rebinding happens once, after all rows have been added.
            gridControl.BeginUpdate();
            gridControl.DataSource = m_constraintsDataSet;
            gridControl.DataMember = m_constraintsDataSet.Constraints.ToString();
            gridControl.RefreshDataSource();
            gridControl.EndUpdate();

            // Focus is restored before formatting.
            gridView.FocusedRowHandle = focusedRow;

            // The ID and description columns are named for the grid formatting.
            WFFormattingHelper.FormatGridView(gridView, m_Session.Preferences, TDisplayMode.tdmGeneral
                                        , new List<string> { m_constraintsDataSet.Constraints.ConstraintIDColumn.ColumnName, m_constraintsDataSet.Constraints.DescriptionColumn.ColumnName }
                                        , true, false, 120);
            // The same helper is then applied to the ID column and the description column on their
            // own.
            WFFormattingHelper.FormatGridColumn(gridView.Columns[m_constraintsDataSet.Constraints.ConstraintIDColumn.ColumnName]
                                        , m_Session.Preferences, TDisplayMode.tdmGeneral, false, false);
            WFFormattingHelper.FormatGridColumn(gridView.Columns[m_constraintsDataSet.Constraints.DescriptionColumn.ColumnName]
                                        , m_Session.Preferences, TDisplayMode.tdmGeneral, false, false);
        }
        #endregion Messaging Callbacks

        #region Event Handlers

        // update grid data and set selected group id based on which row in the groups grid is selected
        private void DoOnGroupsGridFocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The row handle is used as a placeholder ID. Negative handles, which DevExpress uses
            // for no focused row, group rows and the new-item row, are sent as they are, and the
            // selected-group callback rejects them.
            long groupID = e.FocusedRowHandle;
            
            // Only a non-negative handle refers to a data row whose GroupID can be read.
            if (e.FocusedRowHandle >= 0)
            {
                GridView gridView = sender as GridView;
                // GetDataRow returns the bound DataRow, which is cast to the typed GroupsRow.
                ConstraintsDataSet.GroupsRow dataRow = (ConstraintsDataSet.GroupsRow)gridView.GetDataRow(e.FocusedRowHandle);
                groupID = dataRow.GroupID;
            }
            // The selection is sent as a scenario variable, and
            // GetGroupsGridSelectedGroupIDCallback then fills the per-group asset grid.
            SetGroupsGridSelectedGroupID(groupID, TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_GROUP_ID);                
        }

        // on a new Groups grid row, create the group definition with all assets unselected
        private void DoOnGroupsTableRowChanged(object sender, DataRowChangeEventArgs e)
        {
            // Only row additions matter, so edits and deletes in the Groups table send nothing
            // from here.
            if (e.Action == DataRowAction.Add)
            {
                List<string> selectedAssets = new List<string>();
                // The new group lists every asset currently in AssetsForRepositoryItem. If that
                // table is empty, the definition is sent with empty lists.
                foreach (ConstraintsDataSet.AssetsForRepositoryItemRow row in m_constraintsDataSet.AssetsForRepositoryItem.Rows)
                {
                    selectedAssets.Add(row.AssetID);
                }
                List<double> weights = new List<double>();
                List<bool> selected = new List<bool>();
                // Each asset gets weight 1.0 and starts unselected. For example, three known
                // assets give weights [1.0, 1.0, 1.0] and flags [false, false, false].
                for (int i = 0; i < selectedAssets.Count; ++i)
                {
                    weights.Add(1.0);
                    selected.Add(false);
                }
                // The group name comes from the row the user just added, and the definition is
                // sent to the backend.
                ConstraintsDataSet.GroupsRow groupsRow = (ConstraintsDataSet.GroupsRow)e.Row;
                string groupName = groupsRow.Name;
                CreateGroupDefinition(selectedAssets, weights, selected, groupName, true);
            }
        }

        // on assetsweightconstraints changed for paste from clipboard
        private void DoOnAssetsWeightConstraintsColumnChangedForPasteFromClipboard(object sender, DataColumnChangeEventArgs e)
        {
            // This handler acts only while isPasteFromClipboard is true. Normal cell edits are
            // handled by DoOnAssetWeightsConstraintsCellValuechanged, so each change is sent once.
            if (isPasteFromClipboard == true)
            {
                // change minmax constraints
                if (e.Column.ColumnName.CompareTo(ConstraintsDataSet.AssetWeightsConstraints.MinColumn.ColumnName) == 0
                    || e.Column.ColumnName.CompareTo(ConstraintsDataSet.AssetWeightsConstraints.MaxColumn.ColumnName) == 0)
                {
                    // Rows that are not AssetWeightsConstraintsRow are skipped.
                    ConstraintsDataSet.AssetWeightsConstraintsRow modifiedRow = e.Row as ConstraintsDataSet.AssetWeightsConstraintsRow;
                    if (modifiedRow != null)
                    {
                        // assemble the necessaries
                        double minOrMaxValue = Double.NaN;
                        // ProposedValue is the value about to be stored. An empty or DBNull cell
                        // becomes NaN, which is sent as the constraint value.
                        if (e.ProposedValue != null && e.ProposedValue != DBNull.Value)
                        {
                             minOrMaxValue = Convert.ToDouble(e.ProposedValue); // for deletion
                        }

                        // The column name decides whether a min or a max constraint is sent for
                        // the row's series name.
                        if (e.Column.ColumnName.CompareTo(ConstraintsDataSet.AssetWeightsConstraints.MinColumn.ColumnName) == 0)
                        {                        
                            SetMinConstraint(TGUIElementID.GUI_ELEMENT_ASSET_WEIGHTS_CONSTRAINTS_GRID, modifiedRow.SeriesName, minOrMaxValue);                        
                        }
                        else
                        {
                            SetMaxConstraint(TGUIElementID.GUI_ELEMENT_ASSET_WEIGHTS_CONSTRAINTS_GRID, modifiedRow.SeriesName, minOrMaxValue);
                        }
                    }
                }
            }
        }

        // on assetweightsconstraints cell changed
        void DoOnAssetWeightsConstraintsCellValuechanged(object sender, CellValueChangedEventArgs e)
        {
            // A non-null grid Tag suppresses sending, as does an active paste. Both conditions
            // must be clear for a typed edit to reach the backend.
            GridView gridView = sender as GridView;
            if (gridView.Tag == null && isPasteFromClipboard == false) // CHANGED_BY_QUERY_TAG
            {
                // change minmax constraint
                if (e.Column.FieldName.CompareTo(ConstraintsDataSet.AssetWeightsConstraints.MinColumn.ColumnName) == 0
                    || e.Column.FieldName.CompareTo(ConstraintsDataSet.AssetWeightsConstraints.MaxColumn.ColumnName) == 0)
                {
                    // The row is read by handle from the view, not from the event, because
                    // CellValueChangedEventArgs carries only the row handle.
                    ConstraintsDataSet.AssetWeightsConstraintsRow row = gridView.GetDataRow(e.RowHandle) as ConstraintsDataSet.AssetWeightsConstraintsRow;
                    if (row != null)
                    {
                        double minOrMaxValue = Double.NaN;
                        if (e.Value != null && e.Value != DBNull.Value)
                        {
                            minOrMaxValue = Convert.ToDouble(e.Value); // for deletion
                        }
                        // issue minmaxconstraint
                        if (e.Column.FieldName.CompareTo(ConstraintsDataSet.AssetWeightsConstraints.MinColumn.ColumnName) == 0)
                        {
                            SetMinConstraint(TGUIElementID.GUI_ELEMENT_ASSET_WEIGHTS_CONSTRAINTS_GRID, row.SeriesName, minOrMaxValue);
                        }
                        else
                        {
                            SetMaxConstraint(TGUIElementID.GUI_ELEMENT_ASSET_WEIGHTS_CONSTRAINTS_GRID, row.SeriesName, minOrMaxValue);
                        }
                    }
                }
                else if (e.Column.FieldName.CompareTo(ConstraintsDataSet.AssetWeightsConstraints.TransactionCostColumn.ColumnName) == 0)
                {
                    // Transaction cost edits go to the asset attribute store rather than to the
                    // min/max constraints.
                    ConstraintsDataSet.AssetWeightsConstraintsRow row = gridView.GetDataRow(e.RowHandle) as ConstraintsDataSet.AssetWeightsConstraintsRow;
                    if (row != null)
                    {
                        // An emptied cost cell is sent as NaN.
                        double transCost = Double.NaN;
                        if (e.Value != null && e.Value != DBNull.Value)
                        {
                            transCost = Convert.ToDouble(e.Value);
                        }

                        // The reply comes back to the transaction cost grid element, which updates
                        // the row through GetTransactionCostGridCallback.
                        SetAssetAttribute(TAssetAttributeType.TransactionCost, TGUIElementID.GUI_ELEMENT_TRANSACTION_COST_GRID, row.SeriesName, transCost);
                    }
                }
            }
        }
        #endregion Event Handlers

        #region Public Methods

        // repopulate form after all the active graphs are changed
        public void RepopulateForm()
        {
            // associate callbacks with gui elements
            InitiateGUIElementAction(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_ASSETS_MINMAX_GRID);
            // initializing custom event handlers for pasting data into the grid
            InitializeGridPastingEventHandlers();
            // don't need to initiate string to back the combo, since it will follow the combo on optiongroomform
            InitiateScenarioVariableGUIElementAction(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LIST);
            // Each action-type element is initiated separately, so each of the five callbacks gets
            // its first value.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_TAB);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_PARAMETER_GRID);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_ADD_BUTTON);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_LABEL);
            // The three portfolio ID variables are initiated before the grids, so the existence
            // flags can be set before the user edits parameter cells.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.GUI_ELEMENT_CURRENT_PORTFOLIO_ID);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.GUI_ELEMENT_BENCHMARK_ONE_PORTFOLIO_ID);
            InitiateScenarioVariableGUIElementAction(TGUIElementID.GUI_ELEMENT_BENCHMARK_TWO_PORTFOLIO_ID);
            // groups grid needs to be initiated before initiate selected groups grid
            InitiateGUIElementAction(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_GROUPS_GRID);
            // The min/max grid is initiated after the selected-assets grid. Its callback updates
            // rows that the selected-assets reply created and appends any that are missing.
            InitiateGUIElementAction(TGUIElementID.GUI_ELEMENT_ASSET_WEIGHTS_CONSTRAINTS_GRID);
            // Main constraint descriptions look up names in Groups and AssetsForRepositoryItem, so
            // names appear only if those replies have already been applied.
            InitiateGUIElementAction(TGUIElementID.GUI_ELEMENT_CONSTRAINTS_MAIN_GRID);
            // This fills AssetsForRepositoryItem, the lookup used for asset display names.
            InitiateGUIElementAction(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_ASSETS_REPOSITORY_COMBO);
            InitiateGUIElementAction(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_GROUPS_REPOSITORY_COMBO);
            InitiateGUIElementAction(TGUIElementID.GUI_ELEMENT_CONSTRAINT_ACTION_TYPE_RELATIVE_GROUPS_REPOSITORY_COMBO);
            // Issued after the groups grid, so Rows.Find in the selected-group callback can match
            // a loaded group.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_SELECTED_GROUP_ID);
            // The advanced-mode flag is applied last, after the per-group asset grid has columns.
            InitiateScenarioVariableGUIElementAction(TGUIElementID.GUI_ELEMENT_PORTFOLIO_CONSTRAINTS_ASSETS_GRID_ADVANCED_MODE);
        }

        // refetch the transaction cost when the asset attribute changes externally
        private void OnTransactionCostExternalObjectchange(object control, OnAssetAttributesExternalObjectChangeMessage m)
        {
            // Other attribute changes are ignored. A TransactionCost change is re-requested, so
            // the grid gets the new value through GetTransactionCostGridCallback.
            if (m.AttributeType == TAssetAttributeType.TransactionCost)
            {
                // The callback ID in the change message is passed as the target GUI element for
                // the request.
                GetAssetAttribute(m.AssetID, m.AttributeType, m.CallbackID);
            }
        }

        // format the parameter value column according to the selected value type
        public void OnParametersGridColumnValueChanged(GridView gridView)
        {
            // Reads the parameter row for the value type, parses its text into the enum, and
            // formats the value column with the display mode for that type.
            TConstraintValueType paramValueType = TConstraintValueType.CONSTRAINT_VALUE_PERCENTAGE_BENCHMARK;
            // GetConstraintParameter is keyed by the parameter's enum Type, and its result is cast
            // to String before parsing.
            Utility.StringToConstraintValueType((String)GetConstraintParameter(paramValueType.GetType()), out paramValueType);
            // For example, a percentage value type selects a percentage display mode for the value
            // column.
            WFFormattingHelper.FormatGridColumn(gridView.Columns[m_constraintsDataSet.Parameters.ParameterValueColumn.ColumnName]
                                                , m_Session.Preferences, Utility.ConstraintValueTypeToDisplayMode(paramValueType), true, false);
        }

        // dynamic display cells on grid field
        public void DoOnGridViewCustomRowCellEditForConstraintParameters(GridView gridView, CustomRowCellEditEventArgs e,
                                                                        RepositoryItemComboBox selectedAssets, RepositoryItemComboBox groups, RepositoryItemComboBox relativeGroups)
        {
            // All editor choices are delegated to the helper. It receives the current action type,
            // the three combos and the three existence flags, so the editors shown depend on which
            // portfolios exist.
            WFFormattingHelper.GridViewCustomRowCellEditForConstraintParameters(gridView, e, Session.Preferences, m_constraintsDataSet.Parameters.ParameterTypeColumn.ColumnName,
                                                                                ConstraintActionType, selectedAssets, groups, relativeGroups, HasCurrent, HasBenchmarkOne, HasBenchmarkTwo);
        }

        #endregion Public Methods

        #region Custom struct
        // convenient struct to set the constrains
        public struct AssetActsOnStruct
        {
            /// <summary>
            /// Holds the series name (the asset ID) alongside the text shown to the user.
            /// </summary>
            public string m_SeriesName;
            /// <summary>
            /// The display name is what ToString returns.
            /// </summary>
            public string m_DisplayName;

            /// <summary>
            /// Stores both values as given.
            /// </summary>
            public AssetActsOnStruct(string seriesName, string displayName)
            {
                m_SeriesName = seriesName;
                m_DisplayName = displayName;
            }

            /// <summary>
            /// Combos call ToString on their items, so an item shows the display name while the
            /// struct still carries the series name.
            /// </summary>
            override public string ToString()
            {
                return m_DisplayName;
            }
        }

        public struct GroupActsOnStruct
        {
            /// <summary>
            /// The group ID kept alongside the shown name.
            /// </summary>
            public long m_GroupID;
            /// <summary>
            /// The display name is what ToString returns.
            /// </summary>
            public string m_DisplayName;

            /// <summary>
            /// Stores both values as given.
            /// </summary>
            public GroupActsOnStruct(long groupID, string displayName)
            {
                m_GroupID = groupID;
                m_DisplayName = displayName;
            }

            /// <summary>
            /// Returns only the display name, so a combo item shows the group name while the struct
            /// keeps the ID for building constraints.
            /// </summary>
            override public string ToString()
            {
                return m_DisplayName;
            }
        }
        #endregion Custom struct
    }
}
