// Stand-in for SQL Server Compact's SqlCeParameterCollection, written for this project, with only the members the project calls.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.SqlServerCe {
    public sealed class SqlCeParameterCollection : DbParameterCollection {
        private readonly List<SqlCeParameter> parameters = new List<SqlCeParameter>();

        public SqlCeParameter AddWithValue(string parameterName, object value) {
            SqlCeParameter parameter = new SqlCeParameter(parameterName, value);
            parameters.Add(parameter);
            return parameter;
        }

        public override int Count => parameters.Count;

        public override object SyncRoot => ((ICollection)parameters).SyncRoot;

        public override int Add(object value) {
            parameters.Add((SqlCeParameter)value);
            return parameters.Count - 1;
        }

        public override void AddRange(Array values) {
            foreach (object value in values) Add(value);
        }

        public override void Clear() => parameters.Clear();

        public override bool Contains(object value) => parameters.Contains(value as SqlCeParameter);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)parameters).CopyTo(array, index);

        public override IEnumerator GetEnumerator() => parameters.GetEnumerator();

        protected override DbParameter GetParameter(int index) => parameters[index];

        protected override DbParameter GetParameter(string parameterName) => parameters[IndexOf(parameterName)];

        public override int IndexOf(object value) => parameters.IndexOf(value as SqlCeParameter);

        public override int IndexOf(string parameterName) => parameters.FindIndex(parameter => parameter.ParameterName == parameterName);

        public override void Insert(int index, object value) => parameters.Insert(index, (SqlCeParameter)value);

        public override void Remove(object value) => parameters.Remove((SqlCeParameter)value);

        public override void RemoveAt(int index) => parameters.RemoveAt(index);

        public override void RemoveAt(string parameterName) => RemoveAt(IndexOf(parameterName));

        protected override void SetParameter(int index, DbParameter value) => parameters[index] = (SqlCeParameter)value;

        protected override void SetParameter(string parameterName, DbParameter value) => SetParameter(IndexOf(parameterName), value);
    }
}
