/*
 * Compares Column objects by Name, ignoring case, so it can serve as the comparer for sets,
 * dictionaries or Distinct over columns.
 */
using System.Collections.Generic;

namespace Mileto.Library.Entities
{
    public class ColumnNameComparer : IEqualityComparer<Column>
    {
        #region IEqualityComparer<Column> Members

        public int GetHashCode(Column column)
        {
            if (column == null)
            {
                return 0;
            }

            // Hashes the same upper-cased name that Equals compares, so columns that compare equal
            // get equal hashes; a null column hashes to 0.
            return column.Name.ToUpper().GetHashCode();
        }

        public bool Equals(Column column1, Column column2)
        {
            if (ReferenceEquals(column1, column2))
            {
                return true;
            }

            if (column1 == null || column2 == null)
            {
                return false;
            }

            // ToUpper uses the current culture, so "id" and "ID" match.
            return column1.Name.ToUpper().Equals(column2.Name.ToUpper());
        }

        #endregion IEqualityComparer<Column> Members
    }
}
