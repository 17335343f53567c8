/*
 * Writes the in-memory model into a SQLite case file, one INSERT per row, almost all on
 * m_MainConnection. Container objects get a header row first, then one CollectionEntries row per
 * child linking parent DBKey, child DBKey, a model key and an element type name; each child is
 * then passed to WriteObjectModelData, so nested objects are written recursively. Some writers
 * build their command and parameters once, keep them in fields and only change the parameter
 * values on later calls. Other methods round-trip BinaryFormatter blobs through the DataStorage
 * table, write version rows, and copy a file's bytes into FileData on a separate connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using BelteTro.ExtensionMethods;
using BelteTro;
using BelteTroTypes;

namespace BelteTro
{
    public partial class SQLCasefile : IPersistence, IDisposable
    {
        #region Write Model Objects to Database


        /// <summary>
        /// Inserts the collection's header row, then one entry row per dictionary pair, then writes
        /// each value object. The writeDependents flag is only stored in the header as 1 or 0;
        /// entries and their values are written either way.
        /// </summary>
        void WriteBlackLittermanViewCollection(ObjectModelData obj, bool writeDependents)
        {
            SQLiteCommand cmd = new SQLiteCommand("INSERT INTO 'CollectionData' Values(@DBKey, @Type, @Dependents);", m_MainConnection);
            SQLiteParameter dbKeyParameter = new SQLiteParameter("@DBKey");
            SQLiteParameter typeParameter = new SQLiteParameter("@Type");
            SQLiteParameter dependentsParameter = new SQLiteParameter("@Dependents");

            dbKeyParameter.Value = obj.LongKey;
            typeParameter.Value = "BlackLittermanViewCollection";
            dependentsParameter.Value = writeDependents ? 1 : 0;
            cmd.Parameters.Add(dbKeyParameter);
            cmd.Parameters.Add(typeParameter);
            cmd.Parameters.Add(dependentsParameter);

            cmd.ExecuteNonQuery();
            cmd.Dispose();

            // The cast uses 'as', so obj must really be a BlackLittermanViewCollection. Each entry
            // links this collection's LongKey as parent to the view's LongKey, with the dictionary
            // key's model key as the lookup name.
            foreach (var entry in (obj as BlackLittermanViewCollection).Dictionary)
            {
                //Query Entry
                cmd = new SQLiteCommand("INSERT INTO 'CollectionEntries' Values(@ParentDBKey, @DBKey, @ModelKey, 'BlackLittermanView');", m_MainConnection);
                SQLiteParameter parentKeyParameter = new SQLiteParameter("@ParentDBKey");
                dbKeyParameter = new SQLiteParameter("@DBKey");
                SQLiteParameter modelKeyParameter = new SQLiteParameter("@ModelKey");

                parentKeyParameter.Value = obj.LongKey;
                dbKeyParameter.Value = entry.Value.LongKey;
                modelKeyParameter.Value = entry.Key.GetModelKey();
                cmd.Parameters.Add(parentKeyParameter);
                cmd.Parameters.Add(dbKeyParameter);
                cmd.Parameters.Add(modelKeyParameter);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                WriteObjectModelData(entry.Value);
            }
        }

        /// <summary>
        /// Stores the view as a row of four keys that point at its View, Confidence and Collection
        /// objects, then writes those three objects so the keys resolve when the file is read back.
        /// </summary>
        void WriteBlackLittermanView(ObjectModelData obj, bool writeDependents)
        {
            SQLiteCommand cmd = new SQLiteCommand("INSERT INTO 'BlackLittermanView' Values(@DBKey, @ViewDBKey, @ConfidenceDBKey, @CollectionDBKey);", m_MainConnection);

            SQLiteParameter dbKeyParameter = new SQLiteParameter("@DBKey");
            SQLiteParameter viewParameter = new SQLiteParameter("@ViewDBKey");
            SQLiteParameter confidenceParameter = new SQLiteParameter("@ConfidenceDBKey");
            SQLiteParameter collectionKeyParamter = new SQLiteParameter("@CollectionDBKey");

            dbKeyParameter.Value = obj.LongKey;
            viewParameter.Value = (obj as BlackLittermanView).View.LongKey;
            confidenceParameter.Value = (obj as BlackLittermanView).Confidence.LongKey;
            collectionKeyParamter.Value = (obj as BlackLittermanView).Collection.LongKey;

            cmd.Parameters.Add(dbKeyParameter);
            cmd.Parameters.Add(viewParameter);
            cmd.Parameters.Add(confidenceParameter);
            cmd.Parameters.Add(collectionKeyParamter);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            WriteObjectModelData((obj as BlackLittermanView).View);
            WriteObjectModelData((obj as BlackLittermanView).Confidence);
            // The nested collection is written with writeDependents false, so its header row
            // records 0 in Dependents.
            WriteCollectionData((obj as BlackLittermanView).Collection, false);
        }

        /// <summary>
        /// Serves both AssetReturnEstimates and AssetRiskEstimates, which share the CollectionData
        /// and CollectionEntries layout and differ only in the Type string and the dictionary they
        /// walk. Each entry's value is written as its own object and referenced by its LongKey with
        /// the element type 'DoubleData'.
        /// </summary>
        void WriteRiskReturnEstimates(ObjectModelData obj, bool writeDependents)
        {
            SQLiteCommand cmd = new SQLiteCommand("INSERT INTO CollectionData(DBKey,Type,Dependents) Values(@DBKey, @Type, @Dependents);", m_MainConnection);

            SQLiteParameter dbKeyParameter = new SQLiteParameter("@DBKey");
            SQLiteParameter typeParameter = new SQLiteParameter("@Type");
            SQLiteParameter dependentsParameter = new SQLiteParameter("@Dependents");
            

            dbKeyParameter.Value = obj.LongKey;
            // The test is an exact type match, so any type other than AssetReturnEstimates takes
            // the risk branch and is cast to AssetRiskEstimates.
            if (obj.GetType() == typeof(AssetReturnEstimates))
                typeParameter.Value = "AssetReturnEstimates";
            else
                typeParameter.Value = "AssetRiskEstimates";

            dependentsParameter.Value = writeDependents ? 1 : 0;

            cmd.Parameters.Add(dbKeyParameter);
            cmd.Parameters.Add(typeParameter);
            cmd.Parameters.Add(dependentsParameter);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            if (obj.GetType() == typeof(AssetReturnEstimates))
            {
                foreach (var entry in (obj as AssetReturnEstimates).ReturnEstimates)
                {
                    //Query Entry
                    cmd = new SQLiteCommand("INSERT INTO CollectionEntries Values(@ParentDBKey, @DBKey, @ModelKey,'DoubleData');", m_MainConnection);
                    SQLiteParameter parentKeyParameter = new SQLiteParameter("@ParentDBKey");
                    dbKeyParameter = new SQLiteParameter("@DBKey");
                    SQLiteParameter modelKeyParameter = new SQLiteParameter("@ModelKey");

                    parentKeyParameter.Value = obj.LongKey;
                    dbKeyParameter.Value = entry.Value.LongKey;
                    // Return estimates name their entries by the key's GetModelKey().
                    modelKeyParameter.Value = entry.Key.GetModelKey();


                    cmd.Parameters.Add(parentKeyParameter);
                    cmd.Parameters.Add(dbKeyParameter);
                    cmd.Parameters.Add(modelKeyParameter);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    WriteObjectModelData(entry.Value);
                }
            }
            else
            {
                foreach(var entry in (obj as AssetRiskEstimates).RiskEstimates)
                {
                    //Query Entry
                    cmd = new SQLiteCommand("INSERT INTO CollectionEntries Values(@ParentDBKey, @DBKey, @ModelKey,'DoubleData');", m_MainConnection);
                    SQLiteParameter parentKeyParameter = new SQLiteParameter("@ParentDBKey");
                    dbKeyParameter = new SQLiteParameter("@DBKey");
                    SQLiteParameter modelKeyParameter = new SQLiteParameter("@ModelKey");

                    parentKeyParameter.Value = obj.LongKey;
                    dbKeyParameter.Value = entry.Value.LongKey;
                    // Risk estimates name their entries by the key's GetKey() rather than
                    // GetModelKey().
                    modelKeyParameter.Value = entry.Key.GetKey();


                    cmd.Parameters.Add(parentKeyParameter);
                    cmd.Parameters.Add(dbKeyParameter);
                    cmd.Parameters.Add(modelKeyParameter);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    WriteObjectModelData(entry.Value);
                }
            }
        }

        

        /// <summary>
        /// The command and its four parameters are built on the first call and kept in fields;
        /// later calls only assign new values and execute again, so the fields must stay bound to
        /// m_MainConnection.
        /// </summary>
        void WriteMinMaxConstraint(ObjectModelData obj)
        {
			if (m_Command_WriteMinMaxConstraint == null)
			{
                m_Command_WriteMinMaxConstraint = new SQLiteCommand("INSERT INTO MinMaxConstraint Values(@DBKey,@AssetDBKey,@Min,@Max);", m_MainConnection);

                m_Parameter_WriteMinMaxConstraintDBKey = new SQLiteParameter("@DBKey");
                m_Parameter_WriteMinMaxConstraintAssetID = new SQLiteParameter("@AssetDBKey");
                m_Parameter_WriteMinMaxConstraintMin = new SQLiteParameter("@Min");
                m_Parameter_WriteMinMaxConstraintMax = new SQLiteParameter("@Max");

                m_Command_WriteMinMaxConstraint.Parameters.Add(m_Parameter_WriteMinMaxConstraintDBKey);
                m_Command_WriteMinMaxConstraint.Parameters.Add(m_Parameter_WriteMinMaxConstraintAssetID);
                m_Command_WriteMinMaxConstraint.Parameters.Add(m_Parameter_WriteMinMaxConstraintMin);
                m_Command_WriteMinMaxConstraint.Parameters.Add(m_Parameter_WriteMinMaxConstraintMax);
            }

            m_Parameter_WriteMinMaxConstraintDBKey.Value = obj.LongKey;
            // The asset is stored only by its LongKey; Min and Max are written as they are.
            m_Parameter_WriteMinMaxConstraintAssetID.Value = (obj as MinMaxConstraint).Asset.LongKey;
            m_Parameter_WriteMinMaxConstraintMin.Value = (obj as MinMaxConstraint).Min;
            m_Parameter_WriteMinMaxConstraintMax.Value = (obj as MinMaxConstraint).Max;
            m_Command_WriteMinMaxConstraint.ExecuteNonQuery();
            
        }

        /// <summary>
        /// Chooses one of three INSERT statements by which targets the constraint has. ActsOnTwo is
        /// only looked at when ActsOn is set, so a constraint with ActsOnTwo but no ActsOn is
        /// written by the third statement, without either target column.
        /// </summary>
        public void WriteConstraint(ObjectModelData obj)
        {
            SQLiteCommand cmd;

            if ((obj as Constraint).ActsOn != null)
            {
                if ((obj as Constraint).ActsOnTwo != null)
                {
                    cmd = new SQLiteCommand("INSERT INTO 'Constraint'(DBKey,Identifier,Type, ActsOnDBKey, ActsOnTwoDBKey,Operator,ValueType,Value) Values(@DBKey,@Identifier,@Type, @ActsOn, @ActsOnTwo,@Operator,@ValueType,@Value);", m_MainConnection);
                    SQLiteParameter actsOnParameter = new SQLiteParameter("@ActsOn");
                    SQLiteParameter actsOnTwoParameter = new SQLiteParameter("@ActsOnTwo");

                    actsOnParameter.Value = (obj as Constraint).ActsOn.LongKey;
                    actsOnTwoParameter.Value = (obj as Constraint).ActsOnTwo.LongKey;
                    cmd.Parameters.Add(actsOnParameter);
                    cmd.Parameters.Add(actsOnTwoParameter);
                }
                else
                {
                    cmd = new SQLiteCommand("INSERT INTO 'Constraint'(DBKey,Identifier,Type, ActsOnDBKey,Operator,ValueType,Value) Values(@DBKey,@Identifier, @Type,@ActsOn,@Operator,@ValueType,@Value);", m_MainConnection);
                    SQLiteParameter actsOnParameter = new SQLiteParameter("@ActsOn");

                    actsOnParameter.Value = (obj as Constraint).ActsOn.LongKey;
                    cmd.Parameters.Add(actsOnParameter);
                }
            }
            else
            {
                // No target columns are named here, so ActsOnDBKey and ActsOnTwoDBKey are left to
                // the table's defaults.
                cmd = new SQLiteCommand("INSERT INTO 'Constraint'(DBKey,Identifier,Type,Operator,ValueType,Value) Values(@DBKey,@Identifier,@Type,@Operator,@ValueType,@Value);", m_MainConnection);
            }



            SQLiteParameter dbKeyParameter = new SQLiteParameter("@DBKey");
            dbKeyParameter.Value = obj.LongKey;

            SQLiteParameter identifierParameter = new SQLiteParameter("@Identifier");
            identifierParameter.Value = (obj as Constraint).Identifier;

            SQLiteParameter constraintTypeParameter = new SQLiteParameter("@Type");
            // Type, Operator and ValueType are stored through ToString(), which for enums gives
            // the member name, so renaming a member changes what is written.
            constraintTypeParameter.Value = (obj as Constraint).Type.ToString();

            SQLiteParameter operatorParameter = new SQLiteParameter("@Operator");
            operatorParameter.Value = (obj as Constraint).Operator.ToString();

            SQLiteParameter valueTypeParameter = new SQLiteParameter("@ValueType");
            valueTypeParameter.Value = (obj as Constraint).ValueType.ToString();

            SQLiteParameter valueParameter = new SQLiteParameter("@Value");
            valueParameter.Value = (obj as Constraint).Value;
            cmd.Parameters.Add(dbKeyParameter);
            cmd.Parameters.Add(identifierParameter);
            cmd.Parameters.Add(constraintTypeParameter);
            cmd.Parameters.Add(operatorParameter);
            cmd.Parameters.Add(valueTypeParameter);
            cmd.Parameters.Add(valueParameter);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

        }

        /// <summary>
        /// Writes the group header and then, for each asset, four rows: an Assets entry pointing at
        /// the asset, a DoubleData entry plus its DoubleData row for the weight, and a BoolData
        /// entry plus its BoolData row for the selected flag.
        /// </summary>
        void WriteGroupDefinition(ObjectModelData obj)
        {
            SQLiteCommand cmd = new SQLiteCommand("INSERT INTO GroupDefinition Values(@DBKey, @ModelKey, @StrongGroup);", m_MainConnection);
            SQLiteParameter dbKeyParameter = new SQLiteParameter("@DBKey");
            SQLiteParameter strongGroupParameter = new SQLiteParameter("@StrongGroup");
            SQLiteParameter modelKeyParameter = new SQLiteParameter("@ModelKey");

            dbKeyParameter.Value = obj.LongKey;
            strongGroupParameter.Value = (obj as GroupDefinition).StrongGroup ? 1 : 0;
            // The model key packs two fields with a pipe, e.g. Identifier "G1" and DisplayName
            // "Growth" give "G1|Growth".
            modelKeyParameter.Value = (obj as GroupDefinition).Identifier + "|" + (obj as GroupDefinition).DisplayName;
            cmd.Parameters.Add(dbKeyParameter);
            cmd.Parameters.Add(strongGroupParameter);
            cmd.Parameters.Add(modelKeyParameter);
            cmd.ExecuteNonQuery();
            cmd.Dispose();

            foreach (var kv in (obj as GroupDefinition).Assets)
            {
                cmd = new SQLiteCommand("INSERT INTO CollectionEntries Values(@ParentDBKey,@AssetDBKey,@ModelKey, 'Assets');", m_MainConnection);
                SQLiteParameter parentParameter = new SQLiteParameter("@ParentDBKey");
                SQLiteParameter assetParameter = new SQLiteParameter("@AssetDBKey");

                parentParameter.Value = obj.LongKey;
                assetParameter.Value = kv.Value.Asset.LongKey;
                // modelKeyParameter is reused from the header insert; it now takes the part of the
                // asset key's model key before the first '|', e.g. "AAA|Equity" gives "AAA", and
                // the weight and selected entries below reuse this same value.
                modelKeyParameter.Value = kv.Key.GetModelKey().Split('|')[0];
                cmd.Parameters.Add(parentParameter);
                cmd.Parameters.Add(assetParameter);
                cmd.Parameters.Add(modelKeyParameter);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                cmd = new SQLiteCommand("INSERT INTO CollectionEntries Values(@ParentDBKey, @WeightDBKey, @ModelKey, 'DoubleData');", m_MainConnection);
                SQLiteParameter parentParameterTwo = new SQLiteParameter("@ParentDBKey");
                SQLiteParameter weightParameter = new SQLiteParameter("@WeightDBKey");
                parentParameterTwo.Value = obj.LongKey;
                // The weight has no object of its own, so the current
                // ObjectModelData.LongKeyCounter value is read and used both as the entry's DBKey
                // here and as the DoubleData row's DBKey below, which links the two rows.
                long currentLongKeyCounter = ObjectModelData.LongKeyCounter;
                weightParameter.Value = currentLongKeyCounter;
                cmd.Parameters.Add(parentParameterTwo);
                cmd.Parameters.Add(weightParameter);
                cmd.Parameters.Add(modelKeyParameter);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                // The third DoubleData column is always written as the literal 0.
                cmd = new SQLiteCommand("INSERT INTO DoubleData Values(@DBKey,@Value,0);", m_MainConnection);
                dbKeyParameter = new SQLiteParameter("@DBKey");
                SQLiteParameter valueParameterDouble = new SQLiteParameter("@Value");
                dbKeyParameter.Value = currentLongKeyCounter;
                valueParameterDouble.Value = kv.Value.Weight;
                cmd.Parameters.Add(dbKeyParameter);
                cmd.Parameters.Add(valueParameterDouble);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                cmd = new SQLiteCommand("INSERT INTO CollectionEntries Values(@ParentDBKey, @SelectedDBKey, @ModelKey, 'BoolData');", m_MainConnection);
                SQLiteParameter parentParameterThree = new SQLiteParameter("@ParentDBKey");
                SQLiteParameter selectedParameter = new SQLiteParameter("@SelectedDBKey");
                parentParameterThree.Value = obj.LongKey;
                // The counter is read again for the selected flag, and that value keys both the
                // BoolData entry and the BoolData row.
                long currentLongKeyCounterTwo = ObjectModelData.LongKeyCounter;
                selectedParameter.Value = currentLongKeyCounterTwo;
                cmd.Parameters.Add(parentParameterThree);
                cmd.Parameters.Add(selectedParameter);
                cmd.Parameters.Add(modelKeyParameter);
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                cmd = new SQLiteCommand("INSERT INTO BoolData Values(@DBKey,@Value,0);", m_MainConnection);
                dbKeyParameter = new SQLiteParameter("@DBKey");
                SQLiteParameter valueParameterTwo = new SQLiteParameter("@Value");
                dbKeyParameter.Value = currentLongKeyCounterTwo;
                valueParameterTwo.Value = kv.Value.Selected;
                cmd.Parameters.Add(dbKeyParameter);
                cmd.Parameters.Add(valueParameterTwo);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Stores a matrix as one MatrixData row with its values packed into a byte blob. The
        /// command and seven parameters are created once and kept in fields; each call only sets
        /// their values.
        /// </summary>
        public void WriteMatrixData(ObjectModelData obj, bool writeDependents)
        {
			if (m_Command_WriteMatrixData == null)
			{
                m_Command_WriteMatrixData = new SQLiteCommand("INSERT INTO 'MatrixData' Values(@DBKey,@Value, @Size, @Dimensions,@Simulation, @Type, @Dependents)", m_MainConnection);

                m_Parameter_WriteMatrixDataValue = new SQLiteParameter("@Value");
                m_Parameter_WriteMatrixDataDBKey = new SQLiteParameter("@DBKey");
                m_Parameter_WriteMatrixDataDimensions = new SQLiteParameter("@Dimensions");
                m_Parameter_WriteMatrixDataSimulation = new SQLiteParameter("@Simulation");
                m_Parameter_WriteMatrixDataDependents = new SQLiteParameter("@Dependents");
                m_Parameter_WriteMatrixDataSize = new SQLiteParameter("@Size");
                m_Parameter_WriteMatrixDataType = new SQLiteParameter("@Type");

                m_Command_WriteMatrixData.Parameters.Add(m_Parameter_WriteMatrixDataDBKey);
                m_Command_WriteMatrixData.Parameters.Add(m_Parameter_WriteMatrixDataValue);
                m_Command_WriteMatrixData.Parameters.Add(m_Parameter_WriteMatrixDataSize);
                m_Command_WriteMatrixData.Parameters.Add(m_Parameter_WriteMatrixDataDimensions);
                m_Command_WriteMatrixData.Parameters.Add(m_Parameter_WriteMatrixDataDependents);
                m_Command_WriteMatrixData.Parameters.Add(m_Parameter_WriteMatrixDataSimulation);
                m_Command_WriteMatrixData.Parameters.Add(m_Parameter_WriteMatrixDataType);
            }

            MatrixData matrix = obj as MatrixData;

            m_Parameter_WriteMatrixDataDBKey.Value = matrix.LongKey;
            m_Parameter_WriteMatrixDataSimulation.Value = matrix.IsBinaryFile;
            // Type comes from the binary file when there is one; otherwise it is "DateTime" for a
            // DateTime[] value and null for anything else.
            m_Parameter_WriteMatrixDataType.Value = matrix.MatrixBinaryFile == null ? (matrix.Value is DateTime[] ? "DateTime" : null) : matrix.MatrixBinaryFile.Type;

            //Convert values
            byte[] valueAsBytes = null;
            long arrayIndex = 0;
            // Matrices backed by a binary file store no values here; their blob stays null and
            // Size becomes -1.
            if (matrix.IsBinaryFile)
            {
                valueAsBytes = null;
            }
            else
            {
                if (matrix.Value != null)
                {
                    // Each value takes 8 bytes, so a 3x4 matrix holds 12 values and gets a 96-byte
                    // blob. Value.LongLength has to match the product of Dimensions, or the loops
                    // below will not fill the blob exactly. If Dimensions is null, the blob stays
                    // all zeros.
                    valueAsBytes = new byte[matrix.Value.LongLength * 8];


                    byte[] doubleBytes;
                    if (matrix.Dimensions != null)
                    {
                        if (matrix.Dimensions.Length == 1)
                        {
                            // Dates (the adjusted return dates) are stored by their DateTime.ToBinary bits.
                            double[] rawValues = matrix.Value as double[] ?? Array.ConvertAll((DateTime[])matrix.Value, d => BitConverter.Int64BitsToDouble(d.ToBinary()));
                            for (long i = 0; i < matrix.Value.LongLength; i++)
                            {
                                // BitConverter.GetBytes gives the double's bytes in the machine's
                                // byte order, and they are appended in sequence through
                                // arrayIndex.
                                doubleBytes = BitConverter.GetBytes(rawValues[i]);

                                for (int k = 0; k < 8; k++)
                                {
                                    valueAsBytes[arrayIndex++] = doubleBytes[k];
                                }
                            }
                        }
                        else if (matrix.Dimensions.Length == 2)
                        {
                            // Values are flattened row by row: the last index changes fastest, so
                            // element [i,j] lands at byte offset (i*Dimensions[1]+j)*8.
                            var rawValues = matrix.ToArray2D();
                            for (long i = 0; i < matrix.Dimensions[0]; i++)
                            {
                                for (long j = 0; j < matrix.Dimensions[1]; j++)
                                {
                                    doubleBytes = BitConverter.GetBytes(rawValues[i, j]);

                                    for (int k = 0; k < 8; k++)
                                    {
                                        valueAsBytes[arrayIndex++] = doubleBytes[k];
                                    }
                                }
                            }
                        }
                        else if (matrix.Dimensions.Length == 3)
                        {
                            // Same row-major packing with three indices: [i,j,k] lands at byte
                            // offset ((i*Dimensions[1]+j)*Dimensions[2]+k)*8.
                            var rawValues = matrix.ToArray3D();
                            for (long i = 0; i < matrix.Dimensions[0]; i++)
                            {
                                for (long j = 0; j < matrix.Dimensions[1]; j++)
                                {
                                    for (long k = 0; k < matrix.Dimensions[2]; k++)
                                    {
                                        doubleBytes = BitConverter.GetBytes(rawValues[i, j, k]);
                                        for (int m = 0; m < 8; m++)
                                        {
                                            valueAsBytes[arrayIndex++] = doubleBytes[m];
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }

            m_Parameter_WriteMatrixDataValue.Value = valueAsBytes;
            // Size -1 marks a row with no blob, either a binary-file matrix or a null Value;
            // otherwise it is the blob length in bytes.
            if (valueAsBytes == null)
                m_Parameter_WriteMatrixDataSize.Value = -1;
            else
                m_Parameter_WriteMatrixDataSize.Value = valueAsBytes.LongLength;

            //Since dimensions is known, tokenize it and build up dimensions
            string dimensionsString = "";

            // Dimensions are joined with '|', e.g. {3,4,5} gives "3|4|5"; null or empty dimensions
            // store an empty string.
            if (matrix.Dimensions != null && matrix.Dimensions.Length > 0)
            {
                dimensionsString = matrix.Dimensions[0].ToString();
                for (int i = 1; i < matrix.Dimensions.Length; i++)
                {
                    dimensionsString = dimensionsString + "|" + matrix.Dimensions[i].ToString();
                }
            }

            m_Parameter_WriteMatrixDataDimensions.Value = dimensionsString;
            m_Parameter_WriteMatrixDataDependents.Value = writeDependents ? 1 : 0;

            m_Command_WriteMatrixData.ExecuteNonQuery();
        }


        /// <summary>
        /// Each pair becomes its own DataStorage row, with the dictionary key as DBKey.
        /// </summary>
        public void WriteStreamDictionary(Dictionary<int, object> toWrite)
        {
            #region write out data to the database
            foreach (KeyValuePair<int, object> kv in toWrite)
            {
                WriteData(kv.Key, kv.Value);
            }
            #endregion
        }

        /// <summary>
        /// Serializes the object with BinaryFormatter into memory, copies the bytes into an array
        /// and inserts them with their length as one DataStorage row.
        /// </summary>
        void WriteData(int key, object objectToWrite)
        {
            /////////////////////////////////////////////////////////////////////////////////////
            //// Write the binary blob to the database
            /////////////////////////////////////////////////////////////////////////////////////
            SQLiteCommand cmd = new SQLiteCommand("INSERT INTO DataStorage VALUES(@DBKey, @Value, @Size)", m_MainConnection);
            SQLiteParameter keyParameter = new SQLiteParameter("@DBKey");
            SQLiteParameter valueParameter = new SQLiteParameter("@Value");
            SQLiteParameter sizeParamter = new SQLiteParameter("@Size");

            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(ms, objectToWrite);
            ms.Position = 0;
            keyParameter.Value = key;
            sizeParamter.Value = ms.Length;

            // Create a byte array to read data from the File Stream.
            byte[] byteArray = new byte[ms.Length];

            //Read all the bytes into the byte array
            int bytesRead = 1024;
            long index = 0;
            int totalBytes = 0;

            // The copy goes in 1024-byte chunks and stops at the first short read. For 2500 bytes:
            // 1024, then 1024 (index 2048), then 452, which ends the loop. For exactly 2048 bytes
            // a third read returns 0 and ends it. An empty stream reads 0 at once.
            totalBytes = ms.Read(byteArray, (int)index, (int)Math.Min(bytesRead, ms.Length));
            while (totalBytes == bytesRead)
            {
                index += totalBytes;
                // The last chunk asks only for the bytes left, so the read never runs past the end
                // of byteArray.
                if (index + bytesRead < ms.Length)
                {
                    totalBytes = ms.Read(byteArray, (int)index, bytesRead);
                }
                else
                {
                    totalBytes = ms.Read(byteArray, (int)index, ((int)(ms.Length) - (int)index));
                }
            }

            valueParameter.Value = byteArray;
            cmd.Parameters.Add(keyParameter);
            cmd.Parameters.Add(sizeParamter);
            cmd.Parameters.Add(valueParameter);
            cmd.ExecuteNonQuery();
            cmd.Dispose();
            ms.Flush();
            ms.Close();
            ms.Dispose();
        }

        /// <summary>
        /// Reads every DataStorage row back into M.ScenarioModel.DataStorageDictionary,
        /// deserializing each blob with BinaryFormatter, so it undoes WriteStreamDictionary.
        /// </summary>
        public void LoadStreamDictionaryFromCasefile(Model M)
        {
            // Value is selected before DBKey because SequentialAccess requires columns to be read
            // in order: the blob in column 0 is read completely before GetInt32(1).
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT Value, DBKey FROM DataStorage;", m_MainConnection))
            {
                using (SQLiteDataReader qReader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                {
                    while (qReader.Read())
                    {
                        MemoryStream ms = new MemoryStream();

                        int bufferSize = 1024;
                        byte[] outByte = new byte[bufferSize];
                        long bytesRead = 0;
                        long fieldOffset = 0;
                        // The blob is pulled in 1024-byte pieces at increasing field offsets. A
                        // piece shorter than the buffer, including 0, marks the end and is still
                        // written to the stream after the loop.
                        bytesRead = qReader.GetBytes(0, fieldOffset, outByte, 0, bufferSize);

                        while (bytesRead == bufferSize)
                        {
                            ms.Write(outByte, 0, (int)bytesRead);
                            fieldOffset += bytesRead;

                            bytesRead = qReader.GetBytes(0, fieldOffset, outByte, 0, bufferSize);
                        }
                        ms.Write(outByte, 0, (int)bytesRead);
                        ms.Position = 0;
                        BinaryFormatter bf = new BinaryFormatter();
                        // The binder is set on the formatter before Deserialize, so it takes part
                        // in resolving the types named in the stored bytes.
                        bf.Binder = new PlainDataTypeBinder("the case file's data storage", null);
                        object outObject = bf.Deserialize(ms);
                        int key = qReader.GetInt32(1);

                        // A key already in the dictionary has its value replaced, so loading twice
                        // leaves one entry per key, holding the last value read.
                        if (M.ScenarioModel.DataStorageDictionary.ContainsKey(key))
                        {
                            M.ScenarioModel.DataStorageDictionary[key] = outObject;
                        }
                        else
                        {
                            M.ScenarioModel.DataStorageDictionary.Add(key, outObject);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Writes three Versioning rows with one cached command, each keyed by a TVersioning value
        /// cast to int, and changes only the parameter values between executions.
        /// </summary>
        public void WriteVersioning()
        {
            if (m_Command_WriteVersioning == null)
            {
                m_Command_WriteVersioning = new SQLiteCommand("INSERT INTO 'Versioning' Values(@DBKey,@Value)", m_MainConnection);

                m_Parameter_VersioningDBKey = new SQLiteParameter("@DBKey");
                m_Parameter_VersioningValue = new SQLiteParameter("@Value");


                m_Command_WriteVersioning.Parameters.Add(m_Parameter_VersioningDBKey);
                m_Command_WriteVersioning.Parameters.Add(m_Parameter_VersioningValue);
            }

            //Database Major/Minor
            m_Parameter_VersioningDBKey.Value = (int)TVersioning.CaseFileVersion;
            // The case file format number is stored as text through ToString() on a double
            // literal.
            m_Parameter_VersioningValue.Value = 1.23.ToString();
            m_Command_WriteVersioning.ExecuteNonQuery();

            //Software
            m_Parameter_VersioningDBKey.Value = (int)TVersioning.SoftwareVersion;
            m_Parameter_VersioningValue.Value = Application.ProductVersion;
            m_Command_WriteVersioning.ExecuteNonQuery();

            //Date Time
            m_Parameter_VersioningDBKey.Value = (int)TVersioning.LastUpdate;
            // The save time is the local time, stored as text.
            m_Parameter_VersioningValue.Value = System.DateTime.Now.ToString();
            m_Command_WriteVersioning.ExecuteNonQuery();
        }

        /// <summary>
        /// Copies a whole file's bytes into a FileData row under the given key. Nothing is written
        /// when m_FileConnection is null.
        /// </summary>
        void WriteFile(long key, string filePathToWrite)
        {
            if (m_FileConnection != null)
            {
                // The connection is opened here and closed after the insert, so it is expected to
                // be closed when this method is called.
                m_FileConnection.Open();
                using (SQLiteCommand cmd = new SQLiteCommand("INSERT INTO FileData VALUES(@DBKey, @Value, @Size)", m_FileConnection))
                {
                    SQLiteParameter keyParameter = new SQLiteParameter("@DBKey");
                    SQLiteParameter valueParameter = new SQLiteParameter("@Value");
                    SQLiteParameter sizeParamter = new SQLiteParameter("@Size");
                    cmd.Parameters.Add(keyParameter);
                    cmd.Parameters.Add(sizeParamter);
                    cmd.Parameters.Add(valueParameter);

                    // Create a file stream.
                    FileStream readStream = new FileStream(filePathToWrite, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    keyParameter.Value = key;
                    sizeParamter.Value = readStream.Length;

                    // Create a byte array to read data from the File Stream.
                    byte[] byteArray = new byte[readStream.Length];

                    //Read all the bytes into the byte array
                    int bytesRead = 1024;
                    long index = 0;
                    int totalBytes = 0;

                    // The same 1024-byte chunked copy as in WriteData, ending at the first read
                    // shorter than 1024 bytes, so the whole file is held in memory before the
                    // insert.
                    totalBytes = readStream.Read(byteArray, (int)index, (int)Math.Min(bytesRead, readStream.Length));
                    while (totalBytes == bytesRead)
                    {
                        index += totalBytes;
                        if (index + bytesRead < readStream.Length)
                        {
                            totalBytes = readStream.Read(byteArray, (int)index, bytesRead);
                        }
                        else
                        {
                            totalBytes = readStream.Read(byteArray, (int)index, ((int)(readStream.Length) - (int)index));
                        }
                    }

                    valueParameter.Value = byteArray;


                    cmd.ExecuteNonQuery();
                    m_FileConnection.Close();
                    readStream.Flush();
                    readStream.Close();
                    readStream.Dispose();
                }
            }
        }

        #endregion

    }
}
