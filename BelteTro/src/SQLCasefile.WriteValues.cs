/*
 * Saves object-model values as rows in the case file's SQLite database. WriteObjectModelData is
 * the entry point: it picks a writer by the object's exact runtime type, and that writer inserts
 * one row keyed by the object's LongKey along with a Dependents flag. Collection writers first
 * insert a header row, then one CollectionEntries row per element, then call back into
 * WriteObjectModelData for each element, so nested values are written depth-first. Most writers
 * build their INSERT command and parameters once and keep them in fields bound to
 * m_MainConnection. Each later call only sets new parameter values. ConvertLegacyStringValues
 * rewrites two older scenario names to the current TScenarioID names.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Windows.Forms;
using BelteTroTypes;
using WPA30Messaging;

namespace BelteTro
{
    public partial class SQLCasefile : IPersistence, IDisposable
    {
        /// <summary>
        /// Rewrites value in place only when enumType is TScenarioID and value is one of the two
        /// listed old names; any other string, or any other enum type, is left as it was.
        /// </summary>
        private void ConvertLegacyStringValues(Type enumType, ref string value)
        {
            if (enumType == typeof(TScenarioID))
            {
                switch (value)
                {
                    case "Reports_TurbulentTimesTable":
                        value = TScenarioID.TurbulentTimesTable.ToString();
                        break;
                    case "Reports_NormalTimesTable":
                        value = TScenarioID.NormalTimeTable.ToString();
                        break;
                }
            }
        }
        /// <summary>
        /// Writes one value, and everything reachable from it, by dispatching to a type-specific
        /// writer; afterwards it adds a DerivedData row when the object is flagged as derived.
        /// </summary>
        public void WriteObjectModelData(ObjectModelData obj)
        {
            // This entry point never asks for dependents, so every row it writes, including
            // children written through collection recursion, gets Dependents 0.
            bool writeDependents = false;
            Type type = obj.GetType();
            // Types are compared with ==, so a subclass of a listed type matches no branch and
            // falls through to NotImplementedException. Only the collection check accepts any
            // closed form of the CollectionData generic definition.
            if (type == typeof(DoubleData))
                WriteDoubleData(obj, writeDependents);
            else if (type == typeof(StringData))
                WriteStringData(obj, writeDependents);
            else if (type == typeof(EnumData))
                WriteEnumData(obj, writeDependents);
            else if (type == typeof(IntData))
                WriteIntData(obj, writeDependents);
            else if (type == typeof(DateData))
                WriteDateData(obj, writeDependents);
            else if (type == typeof(BoolData))
                WriteBoolData(obj, writeDependents);
            else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(CollectionData<LongKey, ObjectModelData>).GetGenericTypeDefinition())
                WriteCollectionData(obj, writeDependents);
            else if (type == typeof(BlackLittermanViewCollection))
                WriteBlackLittermanViewCollection(obj, writeDependents);
            else if (type == typeof(BlackLittermanView))
                WriteBlackLittermanView(obj, writeDependents);
            else if (type == typeof(AssetReturnEstimates) || type == typeof(AssetRiskEstimates))
                WriteRiskReturnEstimates(obj, writeDependents);
            else if (type == typeof(AssetCorrelations))
                WriteAssetCorrelations(obj, writeDependents);
            else if (type == typeof(MinMaxConstraint))
                WriteMinMaxConstraint(obj);
            else if (type == typeof(Constraint))
                WriteConstraint(obj);
            else if (type == typeof(GroupDefinition))
                WriteGroupDefinition(obj);
            else if (type == typeof(PortfolioAsset))
                WritePortfolioAsset(obj);
            else if (type == typeof(Portfolio))
                WritePortfolio(obj, writeDependents);
            else if (type == typeof(MatrixData))
                WriteMatrixData(obj, writeDependents);
            else
                throw new NotImplementedException();

            // Runs only after the type-specific row has been written; if that writer throws, no
            // DerivedData row is added. The row records the key and the object's Dirty state.
            if (obj.DerivedData)
            {
                // Unlike the cached value commands, this command is created on every call and
                // disposed by the using block.
                using (SQLiteCommand command = new SQLiteCommand("INSERT INTO 'DerivedData' Values(@DBKEy,@Dirty);", m_MainConnection))
                {
                    SQLiteParameter param = new SQLiteParameter("@DBKEy");
                    SQLiteParameter param2 = new SQLiteParameter("@Dirty");

                    param.Value = obj.LongKey;
                    param2.Value = obj.Dirty;

                    command.Parameters.Add(param);
                    command.Parameters.Add(param2);

                    command.ExecuteNonQuery();
                }
            }
        }
        private void WriteDoubleData(ObjectModelData obj, bool writeDependents)
        {
            // The command and its parameters are built on the first call and reused for the
            // lifetime of this instance. Parameters are bound by their @ names, so the order they
            // are added in need not match the column order.
            if (m_Command_WriteDoubleData == null)
            {
                m_Command_WriteDoubleData = new SQLiteCommand("INSERT INTO 'DoubleData' Values(@DBKey,@Value,@Dependents)", m_MainConnection);
                m_Parameter_DoubleDataValue = new SQLiteParameter("@Value");
                m_Parameter_DoubleDataDBKey = new SQLiteParameter("@DBKey");
                m_Parameter_DoubleDataDependents = new SQLiteParameter("@Dependents");
                m_Command_WriteDoubleData.Parameters.Add(m_Parameter_DoubleDataValue);
                m_Command_WriteDoubleData.Parameters.Add(m_Parameter_DoubleDataDBKey);
                m_Command_WriteDoubleData.Parameters.Add(m_Parameter_DoubleDataDependents);
            }
            // An unset value is written as double.MinValue, so the Value column always receives a
            // number rather than NULL.
            m_Parameter_DoubleDataValue.Value = ((DoubleData)obj).Value.HasValue ? ((DoubleData)obj).Value.Value : double.MinValue;
            m_Parameter_DoubleDataDBKey.Value = obj.LongKey;
            m_Parameter_DoubleDataDependents.Value = writeDependents ? 1 : 0;
            m_Command_WriteDoubleData.ExecuteNonQuery();
        }

        private void WriteStringData(ObjectModelData obj, bool writeDependents)
        {
            if (m_Command_WriteStringData == null)
            {
                m_Command_WriteStringData = new SQLiteCommand("INSERT INTO 'StringData' Values(@DBKey,@Value,@Dependents)", m_MainConnection);
                m_Parameter_StringDataValue = new SQLiteParameter("@Value");
                m_Parameter_StringDataDBKey = new SQLiteParameter("@DBKey");
                m_Parameter_StringDataDependents = new SQLiteParameter("@Dependents");
                m_Command_WriteStringData.Parameters.Add(m_Parameter_StringDataValue);
                m_Command_WriteStringData.Parameters.Add(m_Parameter_StringDataDBKey);
                m_Command_WriteStringData.Parameters.Add(m_Parameter_StringDataDependents);
            }
            // The string is passed through as it is, with no conversion.
            m_Parameter_StringDataValue.Value = ((StringData)obj).Value;
            m_Parameter_StringDataDBKey.Value = obj.LongKey;
            m_Parameter_StringDataDependents.Value = writeDependents ? 1 : 0;
            m_Command_WriteStringData.ExecuteNonQuery();
        }
        private void WriteEnumData(ObjectModelData obj, bool writeDependents)
        {
            if (m_Command_WriteEnumData == null)
            {
                // Columns are DBKey, Value, Type, Dependents. The Type column holds the enum's
                // type name next to its value.
                m_Command_WriteEnumData = new SQLiteCommand("INSERT INTO 'EnumData' Values(@DBKey,@Value, @Type,@Dependents)", m_MainConnection);
                m_Parameter_EnumDataValue = new SQLiteParameter("@Value");
                m_Parameter_EnumDataDBKey = new SQLiteParameter("@DBKey");
                m_Parameter_EnumDataDependents = new SQLiteParameter("@Dependents");
                m_Parameter_EnumDataType = new SQLiteParameter("@Type");
                m_Command_WriteEnumData.Parameters.Add(m_Parameter_EnumDataValue);
                m_Command_WriteEnumData.Parameters.Add(m_Parameter_EnumDataDBKey);
                m_Command_WriteEnumData.Parameters.Add(m_Parameter_EnumDataDependents);
                m_Command_WriteEnumData.Parameters.Add(m_Parameter_EnumDataType);
            }
            m_Parameter_EnumDataValue.Value = ((EnumData)obj).Value.Value;

            m_Parameter_EnumDataDBKey.Value = obj.LongKey;
            m_Parameter_EnumDataDependents.Value = writeDependents ? 1 : 0;
            // The assembly-qualified name records which enum type the value belongs to, in a form
            // that Type.GetType can resolve by name.
            m_Parameter_EnumDataType.Value = ((EnumData)obj).Type.AssemblyQualifiedName;
            m_Command_WriteEnumData.ExecuteNonQuery();
        }
        private void WriteIntData(ObjectModelData obj, bool writeDependents)
        {
            if (m_Command_WriteIntData == null)
            {
                m_Command_WriteIntData = new SQLiteCommand("INSERT INTO 'IntData' Values(@DBKey,@Value,@Dependents)", m_MainConnection);
                m_Parameter_IntDataValue = new SQLiteParameter("@Value");
                m_Parameter_IntDataDBKey = new SQLiteParameter("@DBKey");
                m_Parameter_IntDataDependents = new SQLiteParameter("@Dependents");
                m_Command_WriteIntData.Parameters.Add(m_Parameter_IntDataValue);
                m_Command_WriteIntData.Parameters.Add(m_Parameter_IntDataDBKey);
                m_Command_WriteIntData.Parameters.Add(m_Parameter_IntDataDependents);
            }
            // An unset integer is written as int.MinValue, so the column always gets an integer.
            m_Parameter_IntDataValue.Value = ((IntData)obj).Value.HasValue ? ((IntData)obj).Value.Value : int.MinValue;
            m_Parameter_IntDataDBKey.Value = obj.LongKey;
            m_Parameter_IntDataDependents.Value = writeDependents ? 1 : 0;

            m_Command_WriteIntData.ExecuteNonQuery();
        }
        private void WriteDateData(ObjectModelData obj, bool writeDependents)
        {
            if (m_Command_WriteDateData == null)
            {
                m_Command_WriteDateData = new SQLiteCommand("INSERT INTO 'DateData' Values(@DBKey,@Value,@Dependents)", m_MainConnection);
                m_Parameter_DateDataValue = new SQLiteParameter("@Value");
                m_Parameter_DateDataDBKey = new SQLiteParameter("@DBKey");
                m_Parameter_DateDataDependents = new SQLiteParameter("@Dependents");
                m_Command_WriteDateData.Parameters.Add(m_Parameter_DateDataValue);
                m_Command_WriteDateData.Parameters.Add(m_Parameter_DateDataDBKey);
                m_Command_WriteDateData.Parameters.Add(m_Parameter_DateDataDependents);
            }
            // DateTime.ToBinary packs the ticks and the DateTimeKind into one long, which
            // DateTime.FromBinary turns back into the same date and kind. An unset date is written
            // as -1.
            m_Parameter_DateDataValue.Value = ((DateData)obj).Value.HasValue ? ((DateData)obj).Value.Value.ToBinary() : -1;
            m_Parameter_DateDataDBKey.Value = obj.LongKey;
            m_Parameter_DateDataDependents.Value = writeDependents ? 1 : 0;

            m_Command_WriteDateData.ExecuteNonQuery();
        }
        private void WriteBoolData(ObjectModelData obj, bool writeDependents)
        {
            if (m_Command_WriteBoolData == null)
            {
                m_Command_WriteBoolData = new SQLiteCommand("INSERT INTO 'BoolData' Values(@DBKey,@Value,@Dependents)", m_MainConnection);
                m_Parameter_BoolDataValue = new SQLiteParameter("@Value");
                m_Parameter_BoolDataDBKey = new SQLiteParameter("@DBKey");
                m_Parameter_BoolDataDependents = new SQLiteParameter("@Dependents");
                m_Command_WriteBoolData.Parameters.Add(m_Parameter_BoolDataValue);
                m_Command_WriteBoolData.Parameters.Add(m_Parameter_BoolDataDBKey);
                m_Command_WriteBoolData.Parameters.Add(m_Parameter_BoolDataDependents);
            }
            // Booleans are stored as the integers 1 and 0; an unset value is stored as 0, the false
            // that a new BoolData holds, since the BoolData table's reader takes no NULL.
            m_Parameter_BoolDataValue.Value = ((BoolData)obj).Value == true ? 1 : 0;
            m_Parameter_BoolDataDBKey.Value = obj.LongKey;
            m_Parameter_BoolDataDependents.Value = writeDependents ? 1 : 0;

            m_Command_WriteBoolData.ExecuteNonQuery();
        }
        /// <summary>
        /// Writes a collection's header row, then for each element writes a link row and the
        /// element itself, recursing through WriteObjectModelData.
        /// </summary>
        private void WriteCollectionData(ObjectModelData obj, bool writeDependents)
        {
            if (m_Command_WriteCollectionData == null)
            {
                m_Command_WriteCollectionData = new SQLiteCommand("INSERT INTO 'CollectionData' Values(@DBKey,@TypeKey,@Dependents);", m_MainConnection);
                m_Parameter_WriteCollectionDataDBKey = new SQLiteParameter("@DBKey");
                m_Parameter_WriteCollectionDataTypeKey = new SQLiteParameter("@TypeKey");
                m_Parameter_WriteCollectionDataDependents = new SQLiteParameter("@Dependents");
                m_Command_WriteCollectionData.Parameters.Add(m_Parameter_WriteCollectionDataDBKey);
                m_Command_WriteCollectionData.Parameters.Add(m_Parameter_WriteCollectionDataDependents);
                m_Command_WriteCollectionData.Parameters.Add(m_Parameter_WriteCollectionDataTypeKey);
            }
            m_Parameter_WriteCollectionDataDBKey.Value = obj.LongKey;
            m_Parameter_WriteCollectionDataDependents.Value = writeDependents ? 1 : 0;
            // The TypeKey stored with the header comes from GetCollectionDataType for this object.
            m_Parameter_WriteCollectionDataTypeKey.Value = GetCollectionDataType(obj);

            // The header row is inserted before any entry rows that refer to it by ParentDBKey.
            m_Command_WriteCollectionData.ExecuteNonQuery();

            // dynamic is used because the collection's generic arguments vary. Each element is a
            // key/value pair whose Key offers GetModelKey and whose Value is the child
            // object-model value.
            foreach (var element in (((dynamic)obj).Dictionary as dynamic))
            {
                // The entries command is built lazily inside the loop, so an empty collection
                // never creates it.
                if (m_Command_WriteCollectionDataEntries == null)
                {
                    m_Command_WriteCollectionDataEntries = new SQLiteCommand("INSERT INTO 'CollectionEntries' Values(@ParentDBKey,@DBKey, @ModelKey, @TableKey);", m_MainConnection);
                    m_Parameter_WriteCollectionDataEntriesDBKey = new SQLiteParameter("@DBKey");
                    m_Parameter_WriteCollectionDataEntriesParentKey = new SQLiteParameter("@ParentDBKey");
                    m_Parameter_WriteCollectionDataEntriesModelKey = new SQLiteParameter("@ModelKey");
                    m_Parameter_WriteCollectionDataEntriesTableKey = new SQLiteParameter("@TableKey");
                    m_Command_WriteCollectionDataEntries.Parameters.Add(m_Parameter_WriteCollectionDataEntriesDBKey);
                    m_Command_WriteCollectionDataEntries.Parameters.Add(m_Parameter_WriteCollectionDataEntriesParentKey);
                    m_Command_WriteCollectionDataEntries.Parameters.Add(m_Parameter_WriteCollectionDataEntriesModelKey);
                    m_Command_WriteCollectionDataEntries.Parameters.Add(m_Parameter_WriteCollectionDataEntriesTableKey);
                }
                m_Parameter_WriteCollectionDataEntriesDBKey.Value = element.Value.LongKey;
                m_Parameter_WriteCollectionDataEntriesParentKey.Value = obj.LongKey;
                m_Parameter_WriteCollectionDataEntriesModelKey.Value = element.Key.GetModelKey();
                // TableKey names the value table for the child's runtime type, as chosen by
                // TypeToValueTable.
                m_Parameter_WriteCollectionDataEntriesTableKey.Value = TypeToValueTable(element.Value.GetType());

                // This must run before the recursive call. A nested collection reuses this same
                // cached command and its parameter objects, so the recursion overwrites their
                // values. Example: collection 10 holding collection 20, which holds a double 30,
                // writes CollectionData 10, entry (10,20), CollectionData 20, entry (20,30),
                // DoubleData 30, in that order.
                m_Command_WriteCollectionDataEntries.ExecuteNonQuery();
                // The child goes through the full entry point, so it gets its own DerivedData row
                // when flagged.
                WriteObjectModelData(element.Value);
            }
        }
        /// <summary>
        /// Writes correlations in the same CollectionData/CollectionEntries layout as other
        /// collections, but builds fresh commands on each call instead of caching them.
        /// </summary>
        private void WriteAssetCorrelations(ObjectModelData obj, bool writeDependents)
        {
            // The type key is the literal 'AssetCorrelations', not a value from
            // GetCollectionDataType.
            SQLiteCommand command = new SQLiteCommand("INSERT INTO 'CollectionData' Values(@DBKey, 'AssetCorrelations', @Dependents);", m_MainConnection);
            SQLiteParameter param = new SQLiteParameter("@DBKey");
            SQLiteParameter param2 = new SQLiteParameter("@Dependents");
            param.Value = obj.LongKey;
            param2.Value = writeDependents ? 1 : 0;
            command.Parameters.Add(param);
            command.Parameters.Add(param2);
            command.ExecuteNonQuery();
            command.Dispose();

            // Iterates CorrelationsDictionary directly through the concrete type, so dynamic is
            // not needed here.
            foreach (var element in (((AssetCorrelations)obj).CorrelationsDictionary))
            {
                // Every entry's TableKey is the literal 'MatrixData', not derived from the value's
                // type as in WriteCollectionData.
                SQLiteCommand collectionentriescommand = new SQLiteCommand("INSERT INTO 'CollectionEntries' Values(@ParentDBKey,@DBKey, @ModelKey, 'MatrixData');", m_MainConnection);
                SQLiteParameter parent = new SQLiteParameter("@ParentDBKey");
                SQLiteParameter dbkey = new SQLiteParameter("@DBKey");
                SQLiteParameter modelkey = new SQLiteParameter("@ModelKey");
                parent.Value = obj.LongKey;
                dbkey.Value = element.Value.LongKey;
                modelkey.Value = element.Key.GetModelKey();
                collectionentriescommand.Parameters.Add(parent);
                collectionentriescommand.Parameters.Add(dbkey);
                collectionentriescommand.Parameters.Add(modelkey);
                // The link row is written before the child's own rows, as in WriteCollectionData.
                collectionentriescommand.ExecuteNonQuery();
                collectionentriescommand.Dispose();
                // WriteObjectModelData dispatches on the value's actual runtime type, which
                // decides which table its row lands in.
                WriteObjectModelData(element.Value);
            }
        }
    }
}
