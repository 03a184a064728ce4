using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace Net.Common
{
    /// <summary>
    /// What a StorageManager query gives back: the DataSet, the adapter that filled it, a
    /// current row, and a separate list of rows picked out by the caller.
    /// </summary>
    public class OleObject
    {
        private DataSet _dataSet;
        private OleDbDataAdapter _adapter;
        private DataRow _row;
        private readonly List<DataRow> _rows = new List<DataRow>();

        //-----------------------------------------------
        public DataSet DataSet
        {
            get { return _dataSet; }
            set { _dataSet = value; }
        }

        //-----------------------------------------------
        public OleDbDataAdapter Adapter
        {
            get { return _adapter; }
            set { _adapter = value; }
        }

        //-----------------------------------------------
        public DataRow Row
        {
            get { return _row; }
            set { _row = value; }
        }

        //-----------------------------------------------
        public List<DataRow> Rows
        {
            get { return _rows; }
        }

        //-----------------------------------------------
        public void AddRow(DataRow Row)
        {
            _rows.Add(Row);
        }
    }
}
