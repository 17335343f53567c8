/*
 * Holds a model constraint: a type, a comparison operator, a value type and a numeric value, the
 * one or two model objects it acts on, and the scenario ids it is tied to. CopyValue takes all of
 * these from another Constraint and moves the dependency links from the old targets to the new
 * ones. The copy-with-dependents path forces its changed flag before running that copy. SetKey
 * derives the key from the parent's key. OutputToModelOutput writes the constraint as indented
 * text lines to the shared output queue, followed by its first target one level deeper.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;
using static BelteTroTypes.DataDependants;

namespace BelteTro
{
    public class Constraint : ObjectModelData
    {
        private TConstraintType m_Type;
        private ObjectModelData m_ActsOn;
        private ObjectModelData m_ActsOnTwo;
        private int m_Identifier;
        /// <summary>
        /// Scenario ids are kept without duplicates by AddActiveScenario, in insertion order, which
        /// is also the order they are written out.
        /// </summary>
        private List<TScenarioID> m_ActiveScenarios;
        private TConstraintOperator m_Operator;
        private TConstraintValueType m_ValueType;
        private double m_Value;

        #region constructors

        /// <summary>
        /// Starts as INVALID_CONSTRAINT with no target, so Type and ActsOn must be set afterwards.
        /// </summary>
        public Constraint()
        {
            this.m_ActiveScenarios = new List<TScenarioID>();
            this.m_Type = TConstraintType.INVALID_CONSTRAINT;
            this.m_ActsOn = null;
        }

        public Constraint(TConstraintType t)
        {
            this.m_ActiveScenarios = new List<TScenarioID>();
            this.m_Type = t;
        }

        /// <summary>
        /// Sets the value fields through the properties, while ActsOn and ActsOnTwo stay null.
        /// </summary>
        public Constraint(TConstraintType constraintType, TConstraintOperator constraintOperator, TConstraintValueType valueType, double value)
        {
            this.m_ActiveScenarios = new List<TScenarioID>();
            Value = value;
            Type = constraintType;
            Operator = constraintOperator;
            ValueType = valueType;
        }
        #endregion
        #region methods

        public bool IsActive(TScenarioID sID)
        {
            return true;
        }

        /// <summary>
        /// The linear Contains check keeps the list free of duplicates, so adding an id twice
        /// leaves one entry.
        /// </summary>
        public void AddActiveScenario(TScenarioID sID)
        {
            if (!m_ActiveScenarios.Contains(sID))
            {
                m_ActiveScenarios.Add(sID);
            }
        }

        /// <summary>
        /// Each id goes through the single-id overload, so ids repeated within sIdList or already
        /// present are dropped.
        /// </summary>
        public void AddActiveScenario(List<TScenarioID> sIdList)
        {
            sIdList.ForEach(x => AddActiveScenario(x));
        }

        /// <summary>
        /// Remove takes only the first match, which is the only one given the no-duplicate rule.
        /// </summary>
        public void RemoveActiveScenario(TScenarioID sID)
        {
            if (m_ActiveScenarios.Contains(sID))
            {
                m_ActiveScenarios.Remove(sID);
            }
        }

        public void RemoveAllActiveScenarios()
        {
            m_ActiveScenarios.Clear();
        }

        /// <summary>
        /// obj must be a Constraint, because any other ObjectModelData makes the cast throw.
        /// Scenarios are cleared first so the result equals obj's list rather than a union with the
        /// old one.
        /// </summary>
        public override void CopyValue(ObjectModelData obj)
        {
            RemoveAllActiveScenarios();
            AddActiveScenario(((Constraint)obj).m_ActiveScenarios);
            Operator = ((Constraint)obj).Operator;
            ValueType = ((Constraint)obj).ValueType;
            Value = ((Constraint)obj).Value;
            Type = ((Constraint)obj).Type;

            // Links to the current targets are dropped before they are overwritten, so this
            // constraint does not stay tied to objects it stops acting on.
            if (ActsOn != null)
            {
                RemoveDependent(ActsOn, true);
            }

            if (ActsOnTwo != null)
            {
                RemoveDependent(ActsOnTwo, true);
            }

            ActsOn = ((Constraint)obj).ActsOn;
            ActsOnTwo = ((Constraint)obj).ActsOnTwo;

            // The new targets are registered as critical dependants, mirroring the removals above.
            AddCriticalDependant(ActsOn);
            AddCriticalDependant(ActsOnTwo);
        }

        protected override void CopyValueAndDependentsWorker(ObjectModelData obj, bool valueChanged)
        {
            // The incoming flag is overridden, so the base worker always treats the copy as a
            // change.
            valueChanged = true;
            this.CopyValue(obj);
            base.CopyValueAndDependentsWorker(obj, valueChanged);
        }

        public override void SetKey(string parentKeyString)
        {
            // For example, a parent key "P1" gives "P1#Con".
            m_Key = parentKeyString + "#Con";
            m_LongKey = ObjectModelData.LongKeyCounter;
        }

        public override void OutputToModelOutput(int tabs)
        {
            // The first line holds the indent, identifier and type, then each scenario id followed
            // by ", ".
            string output = "";
            int i;
            for (i = 0; i < tabs; i++)
            {
                output += "\t";
            }

            output += "Constraint " + m_Identifier + " " + m_Type + " ";

            foreach (TScenarioID id in m_ActiveScenarios)
            {
                output += id + ", ";
            }
            output = output.TrimEnd(",".ToCharArray());

            ModelOutput.OutputQueue.Enqueue(output);
            output = "";

            // The second line is indented one tab more than the first and holds the value type,
            // operator and value.
            for (i = 0; i < tabs; i++)
            {
                output += "\t";
            }

            output += "\t";
            output += m_ValueType + " " + m_Operator + " " + m_Value;
            ModelOutput.OutputQueue.Enqueue(output);

            // The first target is written one level deeper, beneath the constraint's own lines.
            if (ActsOn != null)
            {
                ActsOn.OutputToModelOutput(tabs + 1);
            }
        }

        #endregion
        #region properties

        public TConstraintType Type
        {
            get
            { return m_Type; }
            set
            { m_Type = value; }
        }

        public ObjectModelData ActsOn
        {
            get
            { return m_ActsOn; }
            set
            { m_ActsOn = value; }
        }

        public ObjectModelData ActsOnTwo
        {
            get
            { return m_ActsOnTwo; }
            set
            { m_ActsOnTwo = value; }
        }

        public int Identifier
        {
            get
            { return m_Identifier; }
            set
            { m_Identifier = value; }
        }

        public TConstraintOperator Operator
        {
            get
            { return m_Operator; }
            set
            { m_Operator = value; }
        }

        public TConstraintValueType ValueType
        {
            get
            { return m_ValueType; }
            set
            { m_ValueType = value; }
        }

        public double Value
        {
            get
            { return m_Value; }
            set
            { m_Value = value; }
        }

        #endregion
    }
}
