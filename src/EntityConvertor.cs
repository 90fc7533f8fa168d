using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace RalleTro.WELTERIX.Common
{
    /// <summary>
    /// Содержит помошники для конвертирования объектов бизнес логики в объекты других типов
    /// </summary>
    public static class EntityConvertor
    {
        /// <summary>
        /// Конвертирует List бизнес-объектов по типу T в таблицу данных DataTable
        /// Название столбцов таблицы соответствует названию свойства в бизнес-объекте, тип столбца
        /// - типу свойства в бизнес-объекте
        /// </summary>
        /// <typeparam name="T">Таблицу</typeparam>
        /// <param name="list">Список объектов</param>
        /// <returns></returns>
        public static DataTable ConvertEntityListToDataTable<T>(IList<T> list)
        {
            var propertyNameAndPropertyInfo = new Dictionary<string, PropertyInfo>();
            Type type = typeof(T);
            var resultTable = new DataTable();
            var nullableColumns = new Dictionary<string, string>();
            foreach (PropertyInfo property in type.GetProperties())
            {
                // Only properties with a public getter become columns; column order follows
                // GetProperties.
                if (property.CanRead && property.GetGetMethod().IsPublic)
                {
                    if (!IsNullableType(property.PropertyType))
                    {
                        resultTable.Columns.Add(property.Name, property.PropertyType);
                        propertyNameAndPropertyInfo[property.Name] = property;
                    }
                    //если тип столбца является Nullable - следует преобразовать его в "не Nullable" тип
                    else
                    {
                       // A Nullable type has one generic argument; the column takes that
                       // underlying type because DataColumn does not accept Nullable types.
                       Type[] nullableProperties = property.PropertyType.GetGenericArguments();
                       if (nullableProperties.Length != 1)
                       {
                           throw new ArgumentException(string.Format("Поле {0} имеет тип, который не может быть конвертирован в столбец таблицы ({1})",property.Name,property.PropertyType.ToString()));
                       }
                       resultTable.Columns.Add(property.Name, nullableProperties[0]);
                       propertyNameAndPropertyInfo[property.Name] = property;
                       // Records nullable columns so that null values are skipped when rows are
                       // filled and the cell stays DBNull.
                       nullableColumns.Add(property.Name,null); 
                    }
                }
            }
            // An empty index array is passed so GetValue reads ordinary, non-indexed properties.
            object[] values = new object[] {};

            // An empty list gives a table with columns but no rows.
            foreach (T item in list)
            {
                DataRow row = resultTable.NewRow();
                foreach (DataColumn column in resultTable.Columns)
                {
                    string propertyName = column.ColumnName;
                    // Every column was added together with its property, so this lookup always
                    // succeeds.
                    PropertyInfo propertyInfo = propertyNameAndPropertyInfo[propertyName];
                    // если колонка не Nullable - заполняем строку нормально
                    if (!nullableColumns.ContainsKey(propertyName))
                    {
                        // Reference-type properties holding null are assigned directly here, since
                        // only Nullable columns are tracked for null handling.
                        row[column] = propertyInfo.GetValue(item, values);
                    }
                    //пишем значение только тогда, когда оно не null
                    //.Net придется сконвертить DBNull в значение по умолчанию для этого типа
                    else
                    {
                        object value = propertyInfo.GetValue(item, values);
                        if (value != null)
                        {
                            row[column] = value;
                        }
                    }
                }
                resultTable.Rows.Add(row);
            }
            return resultTable;
        }

        /// <summary>
        /// Определяет, имеет ли тип свойства Nullable-форму
        /// </summary>
        /// <param name="theType">Проверяемый тип</param>
        /// <returns>True- если свойство Nullable, иначе false</returns>
        private static bool IsNullableType(Type theType)
        {
            // Only the closed Nullable generic counts as nullable; reference types are handled as
            // ordinary columns.
            return (theType.IsGenericType && 
                theType.GetGenericTypeDefinition().Equals
                (typeof(Nullable<>)));
        }
    }
}
