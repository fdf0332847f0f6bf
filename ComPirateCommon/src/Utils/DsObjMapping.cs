/*
 * Maps between DataTable rows and objects by matching column names to public property names
 * through reflection. Reading goes from a DataSet to its first table, then to one new object per
 * row, filled column by column. Writing builds a table schema from the type of the first list
 * element, then fills one row per element. ObjList2Ds wraps the written table in a new DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Data;

namespace Com.Pirate.Common.Utils
{
    public static class DsObjMapping
    {

        #region DataSet--->List<T>

        public static ArrayList Ds2ObjList(this DataSet ds, Type objType)
        {
            // Only the first table is read; any further tables are ignored.
            DataTable dt = ds.Tables[0];
            return DataTable2ObjList(dt, objType);

        }
        #endregion
        #region List<T>--->Dataset
        public static DataSet ObjList2Ds<T>(this List<T> objList, bool isControlWithDsMappingAttribute)
        {
            DataSet result = new DataSet();
            result.Tables.Add(ObjList2DataTable(objList, isControlWithDsMappingAttribute));
            return result;
        }
        #endregion

        #region DataTable--->ArrayList
        public static ArrayList DataTable2ObjList(this DataTable dt, Type objType)
        {   
            ArrayList resultList = new ArrayList();
            foreach (DataRow dr in dt.Rows)
            {
                // objType needs a public parameterless constructor; every row gets its own new
                // instance.
                var obj = objType.GetConstructor(Type.EmptyTypes).Invoke(null as object[]);
                dr.DataRow2Obj(obj);
                resultList.Add(obj);
            }
            return resultList;
        }

        public static void DataRow2Obj(this DataRow dr, object obj)
        {
            foreach (DataColumn dc in dr.Table.Columns)
            {
                // Every column needs a writable public property of the same name. Its type must
                // accept the cell value as stored, since the value is assigned without conversion.
                obj.GetType().GetProperty(dc.ColumnName).SetValue(obj, dr[dc.ColumnName], null);
            }
        }
        #endregion

        #region List<T>--->DataTable

        public static DataTable ObjList2DataTable<T>(this List<T> objList, bool isControlWithDsMappingAttribute)
        {
            // The schema comes from the runtime type of element 0, so an empty list throws here,
            // and every later element must have a property for each column.
            DataTable dataTable = MakeDataTableOfType(objList[0].GetType(), isControlWithDsMappingAttribute);
            foreach (T t in objList)
            {
                DataRow dr = dataTable.NewRow();
                dr.Obj2DataRow(t);
                dataTable.Rows.Add(dr);
            }
            return dataTable;
        }

        public static void Obj2DataRow(this DataRow dr, object obj)
        {
            foreach (DataColumn dc in dr.Table.Columns)
            {
                // A null property value is stored as DBNull.Value, the cell form for a missing
                // value.
                dr[dc.ColumnName] = obj.GetType().GetProperty(dc.ColumnName).GetValue(obj, null) ?? DBNull.Value;
            }
        }

        private static DataTable MakeDataTableOfType(this Type type, bool isControlWithDsMappingAttribute)
        {
            PropertyInfo[] propertyInfos = type.GetProperties();
            DataTable result = new DataTable("ObjectList");
            object[] customAttributes = null;
            bool controlSignal = false;
            foreach (var property in propertyInfos)
            {
                controlSignal = true;
                // With the flag set, a property becomes a column only when it carries
                // DsMappingAttribute, inherited attributes included; without the flag, every
                // public property becomes a column.
                if (isControlWithDsMappingAttribute)
                {
                    controlSignal = false;
                    customAttributes = property.GetCustomAttributes(true);
                    foreach (var att in customAttributes)
                    {
                        if (att is DsMappingAttribute)
                        {
                            controlSignal = true;
                            break;
                        }
                    }
                }
                if (controlSignal)
                {
                    DataColumn newColumn = new DataColumn();
                    // A column takes no Nullable<T>: it holds T, and DBNull for null.
                    newColumn.DataType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                    newColumn.ColumnName = property.Name;
                    result.Columns.Add(newColumn);
                }
            }
            // The first column becomes the primary key, so its values must be unique and non-null
            // across rows, and a table with no columns throws here.
            result.PrimaryKey = new DataColumn[] { result.Columns[0] };
            return result;
        }
        #endregion
    }
}
