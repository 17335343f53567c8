/*
 * Keeps per-scenario parameter values in a dictionary keyed by scenario and parameter. A missing
 * value falls back to the primary scenario and to the defaults from OMDInitializer. The class also
 * holds constraints, per-asset min/max constraints, simulation matrices and an int-keyed object
 * store. The constructor pairs each message handler with validator entries, and HandleMessage
 * offers a message to the handlers in registration order, returning the first reply whose code is
 * not NotHandled. Dirty derived values are recomputed by sending a Calculate message to the model
 * manager. The primary scenario ID is mirrored into a static on ObjectModelData, which Key's
 * one-argument constructor reads, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WPA30Messaging;
using BelteTroTypes;

namespace BelteTro {

    /// <summary>
    /// Model for the ScenarioVariable Dictionary.
    /// </summary>
    public class ScenarioModel : IIntraModelMessagingDispatch {

        /// <summary>
        /// Key for the ScenarioVairables dictionary.
        /// </summary>
        public struct Key {
            /// <summary>
            /// Key has no Equals override, so the dictionary uses the default struct equality over
            /// both fields: two keys with the same scenario and parameter reach the same entry.
            /// </summary>
            public TScenarioID m_ScenarioID;
            public TScenarioParameterID m_ParameterID;
            
            public Key(TScenarioID s, TScenarioParameterID p) {
                m_ScenarioID = s;
                m_ParameterID = p;
            }

            /// <summary>
            /// The scenario comes from the static ObjectModelData.PrimaryScenarioID, not from a
            /// model instance. The constructor and the PrimaryScenarioID setter keep that static
            /// equal to this model's primary scenario, so this key lands on the primary entry.
            /// </summary>
            public Key(TScenarioParameterID p) {
                m_ScenarioID = ObjectModelData.PrimaryScenarioID;
                m_ParameterID = p;
            }

            /// <summary>
            /// The string form is scenario, a bar, then parameter, for example "Default|RiskType".
            /// SetKey uses it to build keys for each child.
            /// </summary>
            public string GetKey() {
                return m_ScenarioID.ToString() + "|" + m_ParameterID.ToString();
            }
        }

        /// <summary>
        /// Key for the Matrix Dictionary
        /// </summary>
        public struct SimulationKey : ICollectionKey {
            /// <summary>
            /// Pairs a scenario with a simulation type, so each scenario holds at most one matrix
            /// per simulation type. MessageGetSimulationMatrix builds this key from the scenario's
            /// SimulationType variable.
            /// </summary>
            public TScenarioID m_ScenarioID;
            public TSimulationType m_Type;


            public SimulationKey(TScenarioID s, TSimulationType t) {
                m_ScenarioID = s;
                m_Type = t;
            }

            /// <summary>
            /// The string form is scenario, a bar, then simulation type, for example "Default|"
            /// followed by the type name.
            /// </summary>
            public string GetModelKey() {
                return m_ScenarioID.ToString() + "|" + m_Type.ToString();
            }
        }

        /// <summary>
        /// The scenario that lookups fall back to when a parameter is missing from the requested
        /// scenario. Change it through PrimaryScenarioID so the static copy follows.
        /// </summary>
        TScenarioID m_PrimaryScenarioID;
        /// <summary>
        /// A dictionary containing the InitializedScenarioVaraibles, keyed by scenario and parameter.
        /// </summary>
        Dictionary<Key, ObjectModelData> m_ScenarioVariables = new Dictionary<Key, ObjectModelData>();
        /// <summary>
        /// Message Handlers List. This notifies the model it should be expecting a message
        /// </summary>
        protected List<IntraModelMessageHandlerDelegate> m_MessageHandlers = new List<IntraModelMessageHandlerDelegate>();

        /// <summary>
        /// Constructor - initilization
        /// </summary>
        /// <param name="m"></param>
        /// <param name="OMDValidator"></param>
        public ScenarioModel(Model m, ObjectModelDataValidator OMDValidator) {

            // m_Model must be set before the registrations below, because every one of them goes
            // through its MessageValidator.
            m_Model = m;
            m_OMDValidator = OMDValidator;

            // The primary scenario starts as Default, the same scenario that
            // InitializeScenarioVariables writes the defaults into.
            m_PrimaryScenarioID = TScenarioID.Default;
            ObjectModelData.PrimaryScenarioID = m_PrimaryScenarioID;

            // Install the message Handlers
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetScenarioVariable));
            // Each handler is appended in the order HandleMessage will try it. The validator entry
            // lists the fields that messages of that subject and action carry, each as a field
            // key, an expected type and a flag; here ScenarioID and ParameterID both carry true.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.ScenarioVariable, TMessageAction.Get, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true));

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetScenarioVariable));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.ScenarioVariable, TMessageAction.Set, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.ParameterID, typeof(TScenarioParameterID), true), new MessageValidator.Triplet(TMessageData.Data, typeof(ObjectModelData), true));

            // Create and Set share one handler. Only Set carries a ConstraintID, which the handler
            // uses as the identifier instead of generating one. Data3, Data4 and Data5 carry the
            // operator, the value and the value type.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCreateOrSetConstraint));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Constraint, TMessageAction.Create, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.Type, typeof(TConstraintType), true), new MessageValidator.Triplet(TMessageData.Data3, typeof(TConstraintOperator), true), new MessageValidator.Triplet(TMessageData.Data4, typeof(double), true), new MessageValidator.Triplet(TMessageData.Data5, typeof(TConstraintValueType), true));
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCreateOrSetConstraint));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Constraint, TMessageAction.Set, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.ConstraintID, typeof(long), true), new MessageValidator.Triplet(TMessageData.Type, typeof(TConstraintType), true), new MessageValidator.Triplet(TMessageData.Data3, typeof(TConstraintOperator), true), new MessageValidator.Triplet(TMessageData.Data4, typeof(double), true), new MessageValidator.Triplet(TMessageData.Data5, typeof(TConstraintValueType), true));

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetConstraints));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Constraint, TMessageAction.Get, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true));

            // Clear needs only the ConstraintID, because constraints are stored by identifier
            // alone and not per scenario.
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageClearConstraint));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.Constraint, TMessageAction.Clear, new MessageValidator.Triplet(TMessageData.ConstraintID, typeof(long), true));

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetSimulationMatrix));
            // SimulationType is registered with false. The handler takes the type from the
            // scenario's SimulationType variable rather than from the message.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.SimulationMatrix, TMessageAction.Get, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.SimulationType, typeof(TSimulationType), false), new MessageValidator.Triplet(TMessageData.Data, typeof(bool), true));

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageCreateMinMaxConstraint));
            // Min and Max carry false, matching the handlers. These read each bound only when the
            // message has it; otherwise Create uses 0 and 1, and Set keeps the current value.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.MinMaxConstraint, TMessageAction.Create, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.AssetID, typeof(string), true), new MessageValidator.Triplet(TMessageData.Min, typeof(double), false), new MessageValidator.Triplet(TMessageData.Max, typeof(double), false));

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetMinMaxConstraint));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.MinMaxConstraint, TMessageAction.Set, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.AssetID, typeof(string), true), new MessageValidator.Triplet(TMessageData.Min, typeof(double), false), new MessageValidator.Triplet(TMessageData.Max, typeof(double), false));

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetMinMaxConstraints));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.MinMaxConstraint, TMessageAction.Get, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true));

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageSetDataStream));
            // DataStorageID is registered as long. The handlers unbox it as long before narrowing
            // to int, so a boxed int in this field would fail the unbox with InvalidCastException.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.CandidateDataStorage, TMessageAction.Set, new MessageValidator.Triplet(TMessageData.DataStorageID, typeof(long), true), new MessageValidator.Triplet(TMessageData.Data, typeof(object), true));

            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageGetDataStream));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.CandidateDataStorage, TMessageAction.Get, new MessageValidator.Triplet(TMessageData.DataStorageID, typeof(long), true));

            // Black-Litterman View handler
            m_MessageHandlers.Add(new IntraModelMessageHandlerDelegate(MessageHandleBlackLittermanView));
            // One handler serves Create, Clear and Set. Clear and Set also name the view by a long
            // in Data, and Set carries the replacement view.
            m_Model.MessageValidator.AddToValidator(TMessageSubject.BlackLittermanViews, TMessageAction.Create, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.BlackLittermanViews, TMessageAction.Clear, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.Data, typeof(long), true));
            m_Model.MessageValidator.AddToValidator(TMessageSubject.BlackLittermanViews, TMessageAction.Set, new MessageValidator.Triplet(TMessageData.ScenarioID, typeof(TScenarioID), true), new MessageValidator.Triplet(TMessageData.Data, typeof(long), true), new MessageValidator.Triplet(TMessageData.BlackLittermanView, typeof(BlackLittermanView), true));
        }

        /// <summary>
        /// Define the new key by a scenario and a param name.
        /// </summary>
        public void AddScenarioVariable(TScenarioID s, TScenarioParameterID p, ObjectModelData obj) {
            // A new key stores the given object itself. An existing key keeps its object and
            // copies the value and dependents into it, so anyone holding the stored reference sees
            // the change and the instance is never replaced.
            Key key = new Key(s, p);

            if (!m_ScenarioVariables.ContainsKey(key)) {
                m_ScenarioVariables.Add(key, obj);

            } else {
                m_ScenarioVariables[key].CopyValueAndDependents(obj);
            }
        }

        /// <summary>
        /// Targets the primary scenario as it stands at call time.
        /// </summary>
        public void AddScenarioVariable(TScenarioParameterID p, ObjectModelData obj) {
            AddScenarioVariable(m_PrimaryScenarioID, p, obj);
        }

        /// <summary>
        /// Drops the status message and returns only the object. The object can be null when the
        /// parameter is unknown, or stale when it is dirty and stored. Callers that need the reason
        /// should use the out overload.
        /// </summary>
        public ObjectModelData ScenarioLookup(TScenarioID s, TScenarioParameterID p) {
            Message m;
            ObjectModelData result;
            m = ScenarioLookup(s, p, out result);

            return result;
        }

        /// <summary>
        /// Resolves (s, p) in steps. It rejects a parameter that is neither stored for s nor known
        /// to OMDInitializer. A parameter missing for s is created in s if it is derived; otherwise
        /// the lookup falls back to the primary scenario, creating the entry there from the
        /// initializer if needed. Finally a dirty value is recomputed or flagged. Example: a
        /// non-derived RiskType asked for in a non-primary scenario, when only Default holds it,
        /// resolves to the Default object, and s becomes Default for the rest of the call.
        /// </summary>
        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out ObjectModelData output) {
            Message m = Message.SuccessMessage;

            // Make sure there is an output variable object and make sure there is a scenario variable
            output = null;
            // A parameter that is not here and has no default does not exist (as the check at the end answers).
            if (!m_ScenarioVariables.ContainsKey(new Key(s, p)) && !OMDInitializer.GetScenarioVariablesDictionary().ContainsKey(p))
                return new ErrorMessage(TMessageErrorCode.PreConditionFailed, "'" + p + "' scenario variable does not exist.");
            // After the check above, a key missing for s means p is known to OMDInitializer, so
            // ScenarioVariableLookup(p) has a default to consult.
            if ((!m_ScenarioVariables.ContainsKey(new Key(s, p)))) {
                // if there isn't and we think it's a derived data type
                if (OMDInitializer.ScenarioVariableLookup(p).DerivedData) {
                    // Add it
                    AddScenarioVariable(s, p, OMDInitializer.ScenarioVariableLookup(p));
                }
                else if ( m_ScenarioVariables.ContainsKey ( new Key (m_PrimaryScenarioID, p))) {
                    // if that parameter is in the primary scenario use that
                    s = m_PrimaryScenarioID;
                }
                else {
                    // Otherwise create the parameter in the primary scenario
                    s = m_PrimaryScenarioID;
                    // After this add, the entry for the primary scenario and p exists, so the read
                    // below cannot miss.
                    AddScenarioVariable(s, p, OMDInitializer.ScenarioVariableLookup(p));
                }
            }

            // Get the output, compute if nessecary
            output = m_ScenarioVariables[new Key(s, p)];
            
            // A dirty derived value is recomputed through the model manager with a Calculate message
            // for the resolved scenario and parameter. A dirty stored value cannot be recomputed,
            // so the caller gets MissingData along with the stale object.
            if (output.Dirty) {
                if (output.DerivedData) {
                    ScenarioVariableMessage compute = new ScenarioVariableMessage();
                    compute.Action = TMessageAction.Calculate;
                    compute.ScenarioID = s;
                    compute.ParameterID = p;
                    // The model manager is expected to refresh the entry for the resolved (s, p).
                    // The object is read again only on success; on failure, the manager's message
                    // is what the caller receives.
                    m = m_Model.ModelManagerMessageHandler(compute);
                    if (m.Successful) {
                        output = m_ScenarioVariables[new Key(s, p)];
                    }
                } else {
                    m = new Message(TMessageResponseCode.MissingData);
                }
            
            } 

            // Short Sanity check here. Ideally this never gets called.
            if ((output == null) || (!output.IsValidData())) {
                // This check runs even after a successful compute and replaces any earlier status.
                // An invalid object therefore always yields PreConditionFailed, while output still
                // points at that object.
                m = new ErrorMessage(TMessageErrorCode.PreConditionFailed, "'" + p + "' scenario variable does not exist.");
            }

            return m;
        }

        // The below are type safe ScenarioLookup implementations. These are ONLY wrappers to reduce the amount of casting and null\type checking outside of the object model.
        // To use them it must be known what type the specified parameter is. For each parameter name there is an assoicated OMDInitializer scenario variable.

    #region typesafe_scenariolookup
        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out BoolData output) {
            Message m;
            ObjectModelData raw;
            m = ScenarioLookup(s, p, out raw);
            // An explicit cast turns a null raw result into null without error, but a stored
            // object of another type throws InvalidCastException here instead of returning an
            // error message.
            output = (BoolData)raw;

            return m;
        }

        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out DoubleData output) {
            Message m;
            ObjectModelData raw;
            m = ScenarioLookup(s, p, out raw);
            output = (DoubleData)raw;

            return m;
        }

        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out EnumData output) {
            Message m;
            ObjectModelData raw;
            m = ScenarioLookup(s, p, out raw);
            output = (EnumData)raw;

            return m;
        }

        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out IntData output) {
            Message m;
            ObjectModelData raw;
            m = ScenarioLookup(s, p, out raw);
            output = (IntData)raw;

            return m;
        }

        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out StringData output) {
            Message m;
            ObjectModelData raw;
            m = ScenarioLookup(s, p, out raw);
            output = (StringData)raw;

            return m;
        }

        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out DateData output) {
            Message m;
            ObjectModelData raw;
            m = ScenarioLookup(s, p, out raw);
            output = (DateData)raw;

            return m;
        }

        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out BlackLittermanViewCollection output) {
            Message m;
            ObjectModelData raw;
            m = ScenarioLookup(s, p, out raw);
            output = (BlackLittermanViewCollection)raw;

            return m;
        }

        

        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out CollectionData<LongKey, IntData> output) {
            Message m;
            ObjectModelData raw;
            m = ScenarioLookup(s, p, out raw);
            output = (CollectionData<LongKey, IntData>)raw;

            return m;
        }

        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out CollectionData<TimeSeriesSourceKey, StringData> output) {
            Message m;
            ObjectModelData raw;
            m = ScenarioLookup(s, p, out raw);
            output = (CollectionData<TimeSeriesSourceKey, StringData>)raw;

            return m;
        }

        public Message ScenarioLookup(TScenarioID s, TScenarioParameterID p, out MatrixData output) {
            Message m;
            ObjectModelData raw;
            m = ScenarioLookup(s, p, out raw);
            output = (MatrixData)raw;

            return m;
        }

    #endregion

        // Called when we only have a parameter name
        public ObjectModelData ScenarioLookup(TScenarioParameterID p) {
            // Uses m_PrimaryScenarioID for s, so a parameter missing there is created in the
            // primary scenario by the full lookup when OMDInitializer knows it.
            return ScenarioLookup(m_PrimaryScenarioID, p);
        }

        // Called when there are multiple parameters that must be checked
        public Message MultipleScenarioVariableLookup(TScenarioID sID, TScenarioParameterID[] parameters, out ObjectModelData[] outputs) {
            // Every parameter is looked up even after an earlier failure, so outputs holds
            // whatever each lookup produced, including null or stale objects for failed entries.
            List<Message> messages = new List<Message>();

            outputs = new ObjectModelData[parameters.Length];

            for (int i = 0; i < parameters.Length; i++) {
                // Each lookup writes straight into outputs[i], so outputs lines up with parameters
                // by index.
                messages.Add(m_Model.ScenarioModel.ScenarioLookup(sID, parameters[i], out outputs[i]));
            }

            bool ok = true;
            StringBuilder errorMessage = new StringBuilder();
            // Any unsuccessful reply fails the whole call, but only ErrorMessage replies add text,
            // each detail followed by a blank line. Two errors with details A and B give A, a
            // blank line, B, a blank line. A failure of any other message type adds nothing, so
            // the final error text can be empty.
            foreach (Message m in messages) {
                if (!m.Successful) {
                    ok = false;
                    if (m is ErrorMessage) {
                        errorMessage.AppendLine(((ErrorMessage)m).ErrorDetail);
                        errorMessage.AppendLine();
                    }
                }
            }

            Message returnMessage;
            if (ok) {
                returnMessage = Message.SuccessMessage;
            } else {
                // more detail coming from the scenario compute that generated it.
                returnMessage = new ErrorMessage(TMessageErrorCode.PreConditionFailed, errorMessage.ToString());
            }

            return returnMessage;
        }

        #region "public utility methods"

        /// <summary>
        /// Checks the requested scenario and then the primary one. Unlike ScenarioLookup, it does
        /// not consult OMDInitializer, so a parameter that a lookup would create on demand still
        /// reports false here.
        /// </summary>
        public bool HasScenarioVariable(TScenarioID s, TScenarioParameterID p) {
            if (m_ScenarioVariables.ContainsKey(new Key(s, p))) {
                return true;
            }

            if (m_ScenarioVariables.ContainsKey(new Key(m_PrimaryScenarioID, p))) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears the four collections through their properties. The primary scenario ID and
        /// DataStorageDictionary are left as they are.
        /// </summary>
        public void ResetScenarioModel() {
            ScenarioVariables.Clear();
            SimulationMatrices.Clear();
            MinMaxConstraints.Clear();
            Constraints.Clear();
        }

        #endregion

        #region IIntraModelMessagingDispatch Interface implementation
        // Called when we want a default behavior
        public void InitializeScenarioVariables() {
            // Sends one Set message per default through HandleMessage, so each value passes the
            // same validator and Set handler as an outside request. A null default is sent as null
            // data, and the validator decides whether it is accepted.
            Dictionary<TScenarioParameterID, ObjectModelData> map = OMDInitializer.GetScenarioVariablesDictionary();

            ScenarioVariableMessage msg;
            foreach (KeyValuePair<TScenarioParameterID, ObjectModelData> kvp in map) {
                msg = new ScenarioVariableMessage();
                msg.Action = TMessageAction.Set;
                msg.ParameterID = kvp.Key;
                // Defaults always go into the Default scenario, even if PrimaryScenarioID has been
                // changed.
                msg.ScenarioID = TScenarioID.Default;

                // The descriptive string is written onto the initializer's own object before
                // duplicating, so that shared instance is changed too. The Set message then
                // carries an independent duplicate, which stops later edits to the Default scenario
                // from reaching the initializer's object.
                if (kvp.Value != null) {
                    kvp.Value.DescriptiveString = kvp.Key.ToString();
                    msg.AddData(TMessageData.Data, kvp.Value.Duplicate());
                } else {
                    msg.AddData(TMessageData.Data, null);
                }
                
                HandleMessage(msg);
            }
        }

        /// <summary>
        /// This copies over
        /// </summary>
        /// <param name="sm"></param>
        public void CopySimulationMatrices(ScenarioModel sm) {
            // The existing collection is replaced, not merged, so any matrices this model held
            // before are dropped. Source entries that lack a value, binary file, file name or path
            // are skipped and do not appear in the copy.
            SimulationMatrices = new CollectionData<SimulationKey, MatrixData>();
            
            foreach (KeyValuePair<SimulationKey, MatrixData> kvp in sm.SimulationMatrices.Dictionary) {
                if ( (kvp.Value != null) && (kvp.Value.MatrixBinaryFile != null) && (kvp.Value.MatrixBinaryFile.FileName != null) && (kvp.Value.MatrixBinaryFile.FileName.Path != null)) {
                    MatrixData newMatrix = new MatrixData();

                    // Copy the binary file object
                    TemporaryFile newFileName = new TemporaryFile(kvp.Value.MatrixBinaryFile.FileName.Path, true);
                    newMatrix.MatrixBinaryFile = new TMatrixBinaryFile();
                    // The destination always has three entries. Array.CopyTo throws
                    // ArgumentException if the source dimensions array is longer, and leaves
                    // trailing zeros if it is shorter.
                    newMatrix.MatrixBinaryFile.Dimensions = new int[3];
                    kvp.Value.MatrixBinaryFile.Dimensions.CopyTo(newMatrix.MatrixBinaryFile.Dimensions, 0);
                    newMatrix.MatrixBinaryFile.FileName = newFileName;
                    newMatrix.MatrixBinaryFile.ObjectName = kvp.Value.MatrixBinaryFile.ObjectName;
                    newMatrix.MatrixBinaryFile.Type = kvp.Value.MatrixBinaryFile.Type;

                    // Copy the matrix data
                    newMatrix.DerivedData = kvp.Value.DerivedData;
                    newMatrix.DescriptiveString = kvp.Value.DescriptiveString;
                    newMatrix.Dirty = kvp.Value.Dirty;
                    newMatrix.IsBinaryFile = kvp.Value.IsBinaryFile;

                    // The copy holds no in-memory matrix; its content is reachable only through
                    // the new temporary file.
                    newMatrix.Value = null;

                    // Insert
                    SimulationMatrices.Add(kvp.Key, newMatrix, false);
                }
            }
        }

        /// <summary>
        /// Handlers run in the order the constructor added them, and the first reply whose code is
        /// not NotHandled ends the loop. If every handler passes, the shared NotHandledMessage is
        /// returned. An error reply also stops the loop, so a later handler for the same subject
        /// and action never sees that message.
        /// </summary>
        public Message HandleMessage(Message m) {
            Message rc = Message.NotHandledMessage;

            foreach (IntraModelMessageHandlerDelegate d in m_MessageHandlers) {
                rc = d(m);

                if (rc.Code != TMessageResponseCode.NotHandled) {
                    break;
                }
            }

            return rc;
        }

        private Message MessageGetScenarioVariable(Message m) {
            Message rc = Message.NotHandledMessage;
            ObjectModelData omd;
            // Only Get on ScenarioVariable is answered. Any other message returns NotHandled, so
            // HandleMessage moves on to the next handler.
            if (m.Subject == TMessageSubject.ScenarioVariable && m.Action == TMessageAction.Get) {
                rc = new Message();
                rc.Action = m.Action;
                rc.Subject = m.Subject;

                // ParameterID is copied into the reply before the lookup, so even an Error reply
                // names the parameter that was asked for.
                rc.AddData(TMessageData.ParameterID, m.GetData(TMessageData.ParameterID));

                // Uses the object-only lookup, so the lookup's own error text is lost and the
                // reply code comes only from the object: null gives Error, dirty gives MissingData
                // with the object attached, and anything else gives Success.
                omd = ScenarioLookup((TScenarioID)m.GetData(TMessageData.ScenarioID), (TScenarioParameterID)m.GetData(TMessageData.ParameterID));
                if (omd == null) {
                    rc.Code = TMessageResponseCode.Error;
                } else if (omd.Dirty) {
                    rc.Code = TMessageResponseCode.MissingData;
                    rc.AddData(TMessageData.Data, omd);
                } else {
                    rc.Code = TMessageResponseCode.Success;
                    rc.AddData(TMessageData.Data, omd);
                }
            }

            return rc;
        }

        public Message MessageSetScenarioVariable(Message m) {
            Message rc = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.ScenarioVariable && m.Action == TMessageAction.Set) {

                TScenarioParameterID pid = (TScenarioParameterID)m.GetData(TMessageData.ParameterID);
                // Validation comes before any change, so a rejected value leaves the catalog
                // untouched. The reply for an accepted value copies the request and gives it
                // the Success code.
                bool b = m_OMDValidator.ValidateData(pid, m.GetData(TMessageData.Data));
                if (b) {
                    rc = new Message(m);
                    rc.Code = TMessageResponseCode.Success;
                    TScenarioID s = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                    TScenarioParameterID id = (TScenarioParameterID)m.GetData(TMessageData.ParameterID);

                    // If the scenario variable catalog doesn't have the lookup or the scenario yet
                    if (!m_ScenarioVariables.ContainsKey(new Key(s, id))) {
                        // Add the scenario variable definition
                        AddScenarioVariable(s, id, (ObjectModelData)m.GetData(TMessageData.Data));

                    // Variable is already in catalog
                    } else { 
                        // Copying into the stored object keeps its identity for anyone holding the
                        // reference, just as AddScenarioVariable does for an existing key.
                        m_ScenarioVariables[new Key(s, id)].CopyValueAndDependents((ObjectModelData)m.GetData(TMessageData.Data));

                    }
                } else {
                    // The same UnknownScenarioVariable error covers both a value the validator
                    // rejects and a parameter with no validator entry.
                    rc = new ErrorMessage(TMessageErrorCode.UnknownScenarioVariable, "Invalid object model data / no validation entry key for scenario variable " + pid + ". Unable to set scenario variable.");
                }
            }

            return rc;
        }

        private Message MessageCreateOrSetConstraint(Message m) {
            Message rc = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.Constraint && (m.Action == TMessageAction.Create || m.Action == TMessageAction.Set)) {
                TScenarioID s = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                TConstraintType t = (TConstraintType)m.GetData(TMessageData.Type);
                TConstraintOperator oper = (TConstraintOperator)m.GetData(TMessageData.Data3);
                double val = (double)m.GetData(TMessageData.Data4);
                TConstraintValueType vt = (TConstraintValueType)m.GetData(TMessageData.Data5);

                // Both actions build a fresh Constraint and store it under the identifier, so Set
                // replaces the whole stored constraint rather than editing it. Nothing is carried
                // over from the old constraint.
                Constraint newC = new Constraint();
                // Generate a unique identifier
                int id = 0;
                // Create picks one more than the largest existing identifier. With identifiers 0,
                // 3 and 1 in any order, id becomes 4; an empty collection gives 0. Once id equals
                // int.MaxValue, a further constraint at or above it makes the loop check whether
                // int.MaxValue itself is in use, and throw if it is.
                if (m.Action == TMessageAction.Create) {
                    foreach (Constraint c in m_Constraints.Collection) {
                        if (c.Identifier >= id) {
                            if (id < int.MaxValue) {
                                id = c.Identifier + 1;
                            } else {
                                while (m_Constraints.Contains(id)) {
                                    if (id < int.MaxValue) {
                                        id++;
                                    } else {
                                        throw new Exception("The Constraints Dictionary is full");
                                    }
                                }
                            }
                        }
                    }
                } else {
                    // Set reuses the caller's identifier. It arrives boxed as long, so it must be
                    // unboxed as long before the narrowing cast to int.
                    id = (int)(long)m.GetData(TMessageData.ConstraintID);
                }
                newC.Identifier = id;
                // The new constraint is active only in the message's scenario.
                newC.AddActiveScenario(s);
                newC.Operator = oper;
                newC.ValueType = vt;
                newC.Value = val;
                newC.Type = t;

                // What the constraint acts on depends on its type. AssetConstraint reads
                // Data as a string asset id, with 0 as the second key part. The group
                // types read Data, and Data2 for the relative group type, as long
                // group identifiers. Each target becomes a critical dependant of the constraint.
                // Other types act on nothing.
                switch (newC.Type) {
                    case TConstraintType.AssetConstraint:
                        Asset.Key assetKey = new Asset.Key((string)m.GetData(TMessageData.Data), 0);
                        newC.ActsOn = m_Model.AssetModel.SelectedAssets[assetKey];
                        newC.ActsOnTwo = null;
                        newC.AddCriticalDependant(newC.ActsOn);
                        break;
                    case TConstraintType.GroupConstraint:
                        newC.ActsOn = m_Model.AssetModel.GroupDefinitions[(long)m.GetData(TMessageData.Data)];
                        newC.ActsOnTwo = null;
                        newC.AddCriticalDependant(newC.ActsOn);
                        break;
                    case TConstraintType.RelativeGroupConstraint:
                        newC.ActsOn = m_Model.AssetModel.GroupDefinitions[(long)m.GetData(TMessageData.Data)];
                        newC.ActsOnTwo = m_Model.AssetModel.GroupDefinitions[(long)m.GetData(TMessageData.Data2)];
                        newC.AddCriticalDependant(newC.ActsOn);
                        newC.AddCriticalDependant(newC.ActsOnTwo);
                        break;
                    default:
                        break;
                }

                m_Constraints[id] = newC;

                rc = new Message(m);
                rc.Code = TMessageResponseCode.Success;
                // The reply carries the identifier actually used. For Create this is the one just
                // generated, and this reply is where the caller learns it.
                rc.SetData(TMessageData.ConstraintID, id);
            }

            return rc;
        }

        private Message MessageClearConstraint(Message m) {
            Message rc = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.Constraint && m.Action == TMessageAction.Clear) {
                // The identifier arrives boxed as long and is checked for existence first. An
                // unknown id gives PreConditionFailed, with the id placed in Data, instead of
                // throwing.
                long id = (long)m.GetData(TMessageData.ConstraintID);

                if (m_Constraints.Contains(id)) {
                    // This handler only calls Destroy; it does not remove the entry from
                    // m_Constraints itself.
                    m_Constraints[id].Destroy();

                    rc = new Message(TMessageResponseCode.Success);
                    rc.Action = m.Action;
                    rc.Subject = m.Subject;
                } else {
                    rc = new ErrorMessage(TMessageErrorCode.PreConditionFailed, "The provided constraint ID does not exist in the constraints dictionary");
                    rc.AddData(TMessageData.Data, id);
                }
            }

            return rc;
        }

        private Message MessageGetConstraints(Message m) {
            Message rc = Message.NotHandledMessage;

            // Answers for one scenario. Constraints not active in it are skipped, so empty lists
            // are possible and still come back as Success.
            if (m.Subject == TMessageSubject.Constraint && m.Action == TMessageAction.Get) {
                TScenarioID s = (TScenarioID)m.GetData(TMessageData.ScenarioID);

                List<long> ids = new List<long>();
                List<TConstraintType> types = new List<TConstraintType>();
                List<TConstraintOperator> operators = new List<TConstraintOperator>();
                List<object> ids1 = new List<object>();
                List<object> ids2 = new List<object>();
                List<TConstraintValueType> valueTypes = new List<TConstraintValueType>();
                List<double> vals = new List<double>();

                // Only constraints active in the requested scenario are reported. All seven lists
                // stay aligned by index. Data entries hold a string asset id for
                // AssetConstraint, a long group identifier for group types, and null otherwise.
                foreach (Constraint c in m_Constraints.Collection) {
                    if (c.IsActive(s)) {
                        ids.Add(c.Identifier);
                        types.Add(c.Type);
                        operators.Add(c.Operator);
                        // A constraint without a target still adds null to both id lists, so all
                        // seven lists keep the same length.
                        if (c.ActsOn != null) {
                            if (c.Type == TConstraintType.AssetConstraint) {
                                // The reported asset id is the asset's AssetModelID string, the
                                // same kind of string that Create reads from Data to find the
                                // asset.
                                ids1.Add( ((Asset)c.ActsOn).AssetModelID );
                                ids2.Add(null);
                            } else if (c.Type == TConstraintType.GroupConstraint) {
                                ids1.Add(((GroupDefinition)c.ActsOn).Identifier);
                                ids2.Add(null);
                            } else if (c.Type == TConstraintType.RelativeGroupConstraint) {
                                if (c.ActsOn != null) {
                                    ids1.Add(((GroupDefinition)c.ActsOn).Identifier);
                                } else {
                                    ids1.Add(null);
                                }
                                if (c.ActsOnTwo != null) {
                                    ids2.Add(((GroupDefinition)c.ActsOnTwo).Identifier);
                                } else {
                                    ids2.Add(null);
                                }
                            } else {
                                ids1.Add(null);
                                ids2.Add(null);
                            }
                        } else {
                            ids1.Add(null);
                            ids2.Add(null);
                        }
                        valueTypes.Add(c.ValueType);
                        vals.Add(c.Value);
                    }
                }

                // The reply reuses the request field keys: ConstraintID, Type, Data and Data2 for
                // targets, Data3 for operators, Data4 for values and Data5 for value types. Each
                // holds a list aligned by index with the others.
                rc = new Message(TMessageResponseCode.Success);
                rc.Subject = m.Subject;
                rc.Action = m.Action;
                rc.AddData(TMessageData.ConstraintID, ids);
                rc.AddData(TMessageData.Type, types);
                rc.AddData(TMessageData.Data, ids1);
                rc.AddData(TMessageData.Data2, ids2);
                rc.AddData(TMessageData.Data3, operators);
                rc.AddData(TMessageData.Data4, vals);
                rc.AddData(TMessageData.Data5, valueTypes);
            }

            return rc;

        }

        /// <summary>
        /// Edits a stored constraint in place from whichever fields the message carries, in this
        /// order: type, Data target, Data2 second group, operator, value, value type. It then calls
        /// NotifyChange once. A missing asset or group sets an error reply, but the remaining
        /// fields are still applied. If several lookups fail, the reply describes the last one.
        /// </summary>
        private Message MessageSetConstraintValues(Message m) {
            Message rc = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.Constraint && m.Action == TMessageAction.Set) {
                long id = (long)m.GetData(TMessageData.ConstraintID);

                if (m_Constraints.Contains(id)) {
                    Constraint c = m_Constraints[id];
                    
                    if (m.HasData(TMessageData.Type)) {
                        TConstraintType type = (TConstraintType)m.GetData(TMessageData.Type);
                        c.Type = type;
                        // A type change also resets the value type, and for the relative group type
                        // the operator, to what that type allows. A value type (Data5)
                        // or operator (Data3) later in the same message is applied after this and
                        // overrides the reset.
                        switch (type) {
                            case (TConstraintType.AssetConstraint): {
                                c.ValueType = TConstraintValueType.AsPercentOfTotalValue;
                                break;
                            }
                            case (TConstraintType.GroupConstraint): {
                                c.ValueType = TConstraintValueType.AsPercentOfTotalValue;
                                break;
                            }
                            case (TConstraintType.PortfolioConstraint): {
                                // PortfolioConstraint keeps any value type except percent of total
                                // value; only that one is switched to absolute value.
                                if (c.ValueType == TConstraintValueType.AsPercentOfTotalValue) {
                                    c.ValueType = TConstraintValueType.AsAbsoluteValue;
                                }
                                break;
                            }
                            case (TConstraintType.RelativeGroupConstraint) : {
                                c.ValueType = TConstraintValueType.AbsoluteOrPercentage;
                                c.Operator = TConstraintOperator.LessThan;
                                break;
                            }
                            default: {
                                break;
                            }
                        }
                    }
                    // Targets are resolved after any type change, so the new type decides whether
                    // Data is read as an asset id or a group id.
                    if (m.HasData(TMessageData.Data)) {
                        switch (c.Type) {
                            case (TConstraintType.AssetConstraint): {
                                string assetID = (string)m.GetData(TMessageData.Data);
                                Asset.Key key = new Asset.Key(assetID, 0);
                                // The old target is detached only after the new one is found, so
                                // an unknown asset leaves the current target and its dependency in
                                // place.
                                if (m_Model.AssetModel.SelectedAssets.Contains(key)) {
                                    RemoveOldActsOn(c);
                                    c.ActsOn = m_Model.AssetModel.SelectedAssets[key];
                                    c.AddCriticalDependant(c.ActsOn);
                                } else {
                                    rc = new ErrorMessage(TMessageErrorCode.PreConditionFailed, "The given Asset, " + assetID + ", is not in the set of Selected Assets");
                                    rc.AddData(TMessageData.Data, assetID);
                                }
                                break;
                            }
                            case (TConstraintType.GroupConstraint): {
                                long gdID = (long)m.GetData(TMessageData.Data);
                                LongKey gdKey = new LongKey(gdID);
                                if (m_Model.AssetModel.GroupDefinitions.Contains(gdKey)) {
                                    RemoveOldActsOn(c);
                                    c.ActsOn = m_Model.AssetModel.GroupDefinitions[gdKey];
                                    c.AddCriticalDependant(c.ActsOn);
                                } else {
                                    rc = new ErrorMessage(TMessageErrorCode.PreConditionFailed, "The given group definition does not exist");
                                    rc.AddData(TMessageData.Data, gdID);
                                }
                                break;
                            }
                            case (TConstraintType.RelativeGroupConstraint): {
                                long gdID = (long)m.GetData(TMessageData.Data);
                                LongKey gdKey = new LongKey(gdID);
                                if (m_Model.AssetModel.GroupDefinitions.Contains(gdKey)) {
                                    RemoveOldActsOn(c);
                                    c.ActsOn = m_Model.AssetModel.GroupDefinitions[gdKey];
                                    c.AddCriticalDependant(c.ActsOn);
                                } else {
                                    rc = new ErrorMessage(TMessageErrorCode.PreConditionFailed, "The given group definition does not exist");
                                    rc.AddData(TMessageData.Data, gdID);
                                }
                                break;
                            }
                            case (TConstraintType.PortfolioConstraint) : {
                                // PortfolioConstraint has no target, so the Data value is ignored
                                // and ActsOn is set to null.
                                c.ActsOn = null;
                                break;
                            }
                            default: {
                                break;
                            }
                        }
                    }
                    // Data2 is applied whatever the constraint's type, and replaces only the
                    // second target. It follows the same find-then-detach order as Data.
                    if (m.HasData(TMessageData.Data2)) {
                        long gdID = (long)m.GetData(TMessageData.Data2);
                        LongKey gdKey = new LongKey(gdID);
                        if (m_Model.AssetModel.GroupDefinitions.Contains(gdKey)) {
                            RemoveOldActsOnTwo(c);
                            c.ActsOnTwo = m_Model.AssetModel.GroupDefinitions[gdKey];
                            c.AddCriticalDependant(c.ActsOnTwo);
                        } else {
                            rc = new ErrorMessage(TMessageErrorCode.PreConditionFailed, "The given group definition does not exist");
                            rc.AddData(TMessageData.Data2, gdID);
                        }
                    }
                    if (m.HasData(TMessageData.Data3)) {
                        TConstraintOperator op = (TConstraintOperator)m.GetData(TMessageData.Data3);
                        c.Operator = op;
                    }
                    if (m.HasData(TMessageData.Data4)) {
                        double val = (double)m.GetData(TMessageData.Data4);
                        c.Value = val;
                    }
                    if (m.HasData(TMessageData.Data5)) {
                        TConstraintValueType vt = (TConstraintValueType)m.GetData(TMessageData.Data5);
                        c.ValueType = vt;
                    }
                    // Runs whenever the constraint exists, even if one of the target lookups above
                    // failed.
                    c.NotifyChange(null);
                } else {
                    rc = new ErrorMessage(TMessageErrorCode.PreConditionFailed, "The provided constraint ID does not exist in the constraints dictionary");
                    rc.AddData(TMessageData.Data, id);
                }
            }

            return rc;
        }


        /// <summary>
        /// Breaks the dependency on the current first target before a new one is assigned. A
        /// constraint with no target is left unchanged.
        /// </summary>
        void RemoveOldActsOn(Constraint con) {
            if (con.ActsOn != null) {
                con.RemoveDependent(con.ActsOn, true);
                con.ActsOn = null;
            }
        }

        /// <summary>
        /// Does for the second target, used by relative group constraints, what RemoveOldActsOn
        /// does for the first.
        /// </summary>
        void RemoveOldActsOnTwo(Constraint con) {
            if (con.ActsOnTwo != null) {
                con.RemoveDependent(con.ActsOnTwo, true);
                con.ActsOnTwo = null;
            }
        }

        /// <summary>
        /// Creates a constraint for one asset in one scenario. Only one may exist per (scenario,
        /// asset) pair, and the asset must be among the selected assets under the key whose second
        /// part is 0. A missing Min or Max defaults to 0 or 1, so a message with only Min 0.2 gives
        /// bounds 0.2 to 1.
        /// </summary>
        private Message MessageCreateMinMaxConstraint(Message m) {
            Message rc = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.MinMaxConstraint && m.Action == TMessageAction.Create) {
                TScenarioID scID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                Asset.Key assetKey = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);

                MinMaxConstraint.Key minMaxKey = new MinMaxConstraint.Key(scID, assetKey);

                double minVal = 0;
                double maxVal = 1;
                if (m.HasData(TMessageData.Min)) {
                    minVal = (double)m.GetData(TMessageData.Min);
                }
                if (m.HasData(TMessageData.Max)) {
                    maxVal = (double)m.GetData(TMessageData.Max);
                }

                if (!m_MinMaxConstraints.Contains(minMaxKey)) {
                    if (m_Model.AssetModel.SelectedAssets.Contains(assetKey)) {
                        MinMaxConstraint constraint = new MinMaxConstraint();
                        constraint.Asset = m_Model.AssetModel.SelectedAssets[assetKey];
                        constraint.AddCriticalDependant(constraint.Asset);
                        constraint.Min = minVal;
                        constraint.Max = maxVal;
                        m_MinMaxConstraints.Add(minMaxKey, constraint, false);

                        rc = new Message(TMessageResponseCode.Success);
                    } else {
                        // The unknown-asset case and the duplicate case below both answer with
                        // InvalidAssetIdentifier.
                        rc = new ErrorMessage(TMessageErrorCode.InvalidAssetIdentifier, "The asset " + assetKey + " does not exist");
                    }
                } else {
                    rc = new ErrorMessage(TMessageErrorCode.InvalidAssetIdentifier, "A Min/Max constraint for Scenario " + scID + " and Asset " + assetKey + " already exists");
                }
            }

            return rc;
        }

        /// <summary>
        /// Updates only the bounds present in the message and leaves the other as it was. A missing
        /// (scenario, asset) pair is an error, and nothing is created.
        /// </summary>
        private Message MessageSetMinMaxConstraint(Message m) {
            Message rc = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.MinMaxConstraint && m.Action == TMessageAction.Set) {
                TScenarioID scID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                Asset.Key assetKey = new Asset.Key((string)m.GetData(TMessageData.AssetID), 0);

                MinMaxConstraint.Key minMaxKey = new MinMaxConstraint.Key(scID, assetKey);

                if (m_MinMaxConstraints.Contains(minMaxKey)) {
                    if (m.HasData(TMessageData.Min)) {
                        m_MinMaxConstraints[minMaxKey].Min = (double)m.GetData(TMessageData.Min);
                    }
                    if (m.HasData(TMessageData.Max)) {
                        m_MinMaxConstraints[minMaxKey].Max = (double)m.GetData(TMessageData.Max);
                    }

                    rc = new Message(TMessageResponseCode.Success);
                } else {
                    rc = new ErrorMessage(TMessageErrorCode.PreConditionFailed, "No Min/Max Constraint exists for asset " + assetKey);
                }
            }

            return rc;
        }

        private Message MessageGetMinMaxConstraints(Message m) {
            // The response is built before the subject check, so every message passed here gets a
            // MinMaxConstraintsMessage back. Setting its code to NotHandled lets HandleMessage
            // move on when the message is not a min/max Get.
            MinMaxConstraintsMessage response = new MinMaxConstraintsMessage(m);
            response.Code = TMessageResponseCode.NotHandled;

            if (m.Subject == TMessageSubject.MinMaxConstraint && m.Action == TMessageAction.Get) {
                TScenarioID scenarioID = (TScenarioID)m.GetData(TMessageData.ScenarioID);

                List<string> IDs = new List<string>(m_MinMaxConstraints.Collection.Count);
                List<string> names = new List<string>(m_MinMaxConstraints.Collection.Count);
                List<double> mins = new List<double>(m_MinMaxConstraints.Collection.Count);
                List<double> maxs = new List<double>(m_MinMaxConstraints.Collection.Count);

                // The lists follow the sorted selected-asset keys and stay aligned by index. The
                // indexer is used without a Contains check, so each selected asset is expected to
                // have a constraint in this scenario. The list capacities come from the constraint
                // count and are only a starting size.
                foreach (Asset.Key key in m_Model.AssetModel.SelectedAssets.GetSortedKeyList()) {
                    IDs.Add(key.m_AssetModelID);
                    MinMaxConstraint constraint = m_MinMaxConstraints[new MinMaxConstraint.Key(scenarioID, key)];
                    names.Add(constraint.Asset.AssetModelDisplayName);
                    mins.Add(constraint.Min);
                    maxs.Add(constraint.Max);
                }

                response.Code = TMessageResponseCode.Success;
                response.AssetIDs = IDs;
                response.AssetDisplayNames = names;
                response.Maxs = maxs;
                response.Mins = mins;
            }

            return response;
        }

        private Message MessageGetSimulationMatrix(Message m) {
            Message rc = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.SimulationMatrix && m.Action == TMessageAction.Get) {
                TScenarioID scID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                EnumData simulationType;

                // The matrix key uses the scenario's current SimulationType variable, so changing
                // that variable changes which matrix a Get returns for the scenario.
                m_Model.ScenarioModel.ScenarioLookup(scID, TScenarioParameterID.SimulationType, out simulationType);
                SimulationKey key = new SimulationKey(scID, (TSimulationType)simulationType.Value.Value);

                if (m_SimulationMatrices.Contains(key)) {
                    rc = new Message();
                    // A dirty matrix is still attached to the reply, but with MissingData instead
                    // of Success, so the caller knows it is stale.
                    if (m_SimulationMatrices[key].Dirty) {
                        rc.Code = TMessageResponseCode.MissingData;
                    } else {
                        rc.Code = TMessageResponseCode.Success;
                    }
                    rc.AddData(TMessageData.Data, m_SimulationMatrices[key]);
                } else {
                    rc = new ErrorMessage(TMessageErrorCode.PreConditionFailed, "The requested " + (TSimulationType)simulationType.Value.Value + " matrix isn't in the simulation dictionary for scenario " + scID);
                }
            }

            return rc;
        }

        /// <summary>
        /// Sets an object in the DataStorageDictionary
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private Message MessageSetDataStream(Message m) {
            Message mRc = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.CandidateDataStorage && m.Action == TMessageAction.Set) {
                // The key arrives boxed as long and must be unboxed as long before it can be
                // narrowed to int.
                int dataKey = (int)(long)m.GetData(TMessageData.DataStorageID);
                object data = m.GetData(TMessageData.Data);

                // Set overwrites an existing entry or adds a new one, so a repeated key replaces
                // the old object instead of failing.
                if (m_DataStorageDictionary.ContainsKey(dataKey)) {
                    m_DataStorageDictionary[dataKey] = data;
                } else {
                    m_DataStorageDictionary.Add(dataKey, data);
                }

                mRc = new Message(TMessageResponseCode.Success);
                mRc.Subject = m.Subject;
                mRc.Action = m.Action;
            }

            return mRc;
        }

        /// <summary>
        /// Gets an object from the DataStorageDictionary
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private Message MessageGetDataStream(Message m) {
            Message mRc = Message.NotHandledMessage;

            if (m.Subject == TMessageSubject.CandidateDataStorage && m.Action == TMessageAction.Get) {
                int dataKey = (int)(long)m.GetData(TMessageData.DataStorageID);

                // Returns the object stored by Set under this key. An unknown key gives
                // PreConditionFailed with no data attached.
                if (m_DataStorageDictionary.ContainsKey(dataKey)) {
                    mRc = new Message(TMessageResponseCode.Success);
                    mRc.Subject = m.Subject;
                    mRc.Action = m.Action;
                    mRc.AddData(TMessageData.Data, m_DataStorageDictionary[dataKey]);

                } else {
                    mRc = new ErrorMessage(TMessageErrorCode.PreConditionFailed,
                        "There is no Stream in the Data Storage Dictionary with the provided key");
                }
            }

            return mRc;
        }


        /// <summary>
        /// Handle a black litterman view message
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public Message MessageHandleBlackLittermanView(Message m) {
            Message rc = Message.NotHandledMessage;

            // The view collection is fetched first for every BlackLittermanViews action, through
            // the object-only lookup and a cast, so ScenarioLookup's usual fallback and creation
            // rules decide which collection is used.
            if (m.Subject == TMessageSubject.BlackLittermanViews) {
                TScenarioID sID = (TScenarioID)m.GetData(TMessageData.ScenarioID);
                BlackLittermanViewCollection blVs = (BlackLittermanViewCollection)ScenarioLookup(sID, TScenarioParameterID.BlackLittermanViews);
                switch (m.Action) {
                    case (TMessageAction.Create): {
                        // The Create reply holds the whole collection in Data, not just the new
                        // view.
                        blVs.CreateNewView();
                        rc = new Message();
                        rc.Action = m.Action;
                        rc.Subject = m.Subject;
                        rc.Code = TMessageResponseCode.Success;
                        rc.AddData(TMessageData.Data, blVs);
                        break;
                    }
                    case (TMessageAction.Clear): {
                        long viewID = (long)m.GetData(TMessageData.Data);
                        BlackLittermanView v = blVs[viewID];
                        // Clear calls Destroy on the view found by the long id in Data; the
                        // handler does not remove it from the collection directly.
                        v.Destroy();
                        rc = new Message();
                        rc.Action = m.Action;
                        rc.Subject = m.Subject;
                        rc.Code = TMessageResponseCode.Success;
                        break;
                    }
                    case (TMessageAction.Set): {
                        long viewID = (long)m.GetData(TMessageData.Data);
                        BlackLittermanView newView = (BlackLittermanView)m.GetData(TMessageData.BlackLittermanView);
                        BlackLittermanView oldView = blVs[viewID];
                        // Set updates the existing view object from the supplied one, so the
                        // collection keeps the same view instance.
                        oldView.Modify(newView);
                        rc = new Message();
                        rc.Action = m.Action;
                        rc.Subject = m.Subject;
                        rc.Code = TMessageResponseCode.Success;
                        break;
                    }
                    // Other actions, such as Get, leave rc as NotHandled, so HandleMessage tries
                    // later handlers.
                    default: {
                        break;
                    }
                }
            }

            return rc;
        }

        #endregion


        #region "Public utility methods"

        /// <summary>
        /// Falls back to NotSet unless the lookup code is exactly Success and the stored enum's
        /// type is TAssetRiskEstimates. Example: a dirty, non-derived RiskType gives MissingData;
        /// riskType still holds the stale object, but activeRiskEstimation stays NotSet.
        /// </summary>
        public Message GetActiveRiskEstimation(TScenarioID sID, out EnumData riskType, out TAssetRiskEstimates activeRiskEstimation) {
            Message rc = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.RiskType, out riskType);

            activeRiskEstimation = TAssetRiskEstimates.NotSet;
            if (rc.Code == TMessageResponseCode.Success) {
                if (riskType.Type == typeof(TAssetRiskEstimates)) {
                    activeRiskEstimation = (TAssetRiskEstimates)riskType.Value.Value;
                }
            }

            return rc;
        }

        /// <summary>
        /// Same pattern as the risk estimation method, with NotSet as the result when the lookup is
        /// not Success or the enum's type differs.
        /// </summary>
        public Message GetActiveReturnEstimation(TScenarioID sID, out EnumData retType, out TAssetReturnEstimates activeReturnEstimation) {
            Message rc = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.ReturnType, out retType);

            activeReturnEstimation = TAssetReturnEstimates.NotSet;
            if (rc.Code == TMessageResponseCode.Success) {
                if (retType.Type == typeof(TAssetReturnEstimates)) {
                    activeReturnEstimation = (TAssetReturnEstimates)retType.Value.Value;
                }
            }

            return rc;
        }

        /// <summary>
        /// Same pattern, but the fallback is Monthly. A stored Monthly and a failed lookup give the
        /// same freq, so callers must check the returned message to tell them apart.
        /// </summary>
        public Message GetActiveFrequency(TScenarioID sID, out EnumData activeFrequency, out TFrequency freq) {
            Message rc = m_Model.ScenarioModel.ScenarioLookup(sID, TScenarioParameterID.ActiveFrequency, out activeFrequency);

            freq = TFrequency.Monthly;
            if (rc.Code == TMessageResponseCode.Success) {
                if (activeFrequency.Type == typeof(TFrequency)) {
                    freq = (TFrequency)activeFrequency.Value.Value;
                }
            }

            return rc;
        }

        #endregion

        #region IDependant Implementation
        /// <summary>
        /// Only scenario variables get a per-entry suffix; the three collections receive the parent
        /// key unchanged.
        /// </summary>
        public void SetKey(string key) {
            foreach (KeyValuePair<Key, ObjectModelData> kvp in m_ScenarioVariables) {
                // Each variable gets the parent key plus "#" plus its scenario and parameter. For
                // example, parent "M" with Default and ActiveFrequency gives "M#Default|ActiveFrequency".
                kvp.Value.SetKey(key + "#" + kvp.Key.GetKey());
            }
            m_MinMaxConstraints.SetKey(key);
            m_Constraints.SetKey(key);
            m_SimulationMatrices.SetKey(key);
        }
        #endregion
        #region IModelOutput Implementation
        /// <summary>
        /// Writes four sections in a fixed order, each header followed by its entries at depth 1.
        /// Each scenario variable is preceded by a tab-separated line of scenario, parameter and
        /// runtime type.
        /// </summary>
        public void OutputModel() {
            ModelOutput.OutputQueue.Enqueue("Scenario Variables");
            foreach (KeyValuePair<Key, ObjectModelData> kvp in m_ScenarioVariables) {
                ModelOutput.OutputQueue.Enqueue(
                    kvp.Key.m_ScenarioID.ToString() + "\t" +
                    kvp.Key.m_ParameterID.ToString() + "\t" +
                    kvp.Value.GetType());
                kvp.Value.OutputToModelOutput(1);
            }
            ModelOutput.OutputQueue.Enqueue("Constraints");
            foreach (Constraint c in m_Constraints.Collection) {
                c.OutputToModelOutput(1);
            }
            ModelOutput.OutputQueue.Enqueue("MinMax Constraints");
            foreach (MinMaxConstraint c in m_MinMaxConstraints.Collection) {
                c.OutputToModelOutput(1);
            }
            ModelOutput.OutputQueue.Enqueue("Simulation Matrices");
            foreach (MatrixData data in m_SimulationMatrices.Collection) {
                data.OutputToModelOutput(1);
            }
        }
        #endregion

        #region Accessors and Setters
        public TScenarioID PrimaryScenarioID {
            get { return m_PrimaryScenarioID; }
            // Updates the static copy that Key(p) reads, but existing variables stay under their
            // old keys; from now on, lookups fall back to the new scenario.
            set { 
                m_PrimaryScenarioID = value;
                ObjectModelData.PrimaryScenarioID = m_PrimaryScenarioID;
            }
        }

        public Dictionary<Key, ObjectModelData> ScenarioVariables {
            get { return m_ScenarioVariables; }
            // Replaces the whole dictionary. Lookups, SetKey and OutputModel use whichever
            // dictionary is set here.
            set { m_ScenarioVariables = value; }
        }

        public CollectionData<LongKey, Constraint> Constraints {
            get { return m_Constraints; }
        }

        public CollectionData<MinMaxConstraint.Key, MinMaxConstraint> MinMaxConstraints {
            get { return m_MinMaxConstraints; }
        }

        public CollectionData<SimulationKey, MatrixData> SimulationMatrices {
            get { return m_SimulationMatrices; }
            // CopySimulationMatrices replaces the collection through this setter, and
            // MessageGetSimulationMatrix reads whichever collection is current.
            set { m_SimulationMatrices = value; }
        }

        /// <summary>
        /// Exposes the same dictionary that the CandidateDataStorage Set and Get handlers write and
        /// read.
        /// </summary>
        public Dictionary<int, Object> DataStorageDictionary {
            get { 
                return m_DataStorageDictionary;
            }
        }
        #endregion

        #region Model Aggregation
        /// <summary>
        /// Reference to the object model this submodel belongs to
        /// </summary>
        protected Model m_Model;
        #endregion
        #region individual variables
        /// <summary>
        /// Checks every ScenarioVariable Set before the catalog changes.
        /// </summary>
        ObjectModelDataValidator m_OMDValidator;
        /// <summary>
        /// Holds constraints for all scenarios under their identifiers. Each constraint records the
        /// scenarios it is active in, and the Get handler filters on that.
        /// </summary>
        CollectionData<LongKey, Constraint> m_Constraints = new CollectionData<LongKey, Constraint>();
        /// <summary>
        /// Looked up by scenario and asset key. The Create handler refuses to add a second entry
        /// for the same pair.
        /// </summary>
        CollectionData<MinMaxConstraint.Key, MinMaxConstraint> m_MinMaxConstraints = new CollectionData<MinMaxConstraint.Key, MinMaxConstraint>();
        CollectionData<SimulationKey, MatrixData> m_SimulationMatrices = new CollectionData<SimulationKey, MatrixData>();
        /// <summary>
        /// Keys are DataStorageID values narrowed to int; values can be any object and are stored
        /// as given.
        /// </summary>
        Dictionary<int, object> m_DataStorageDictionary = new Dictionary<int, object>();
        #endregion
    }
}
