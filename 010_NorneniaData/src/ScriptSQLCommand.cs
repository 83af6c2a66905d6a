/*
 * Declares a command contract: text and command type, parameters set by index or name or added
 * with a FieldType, values read back by name, and execution returning an Int32 or a
 * NorneniaDBDataReader.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace Nornenia.Data
{
    public interface ScriptSQLCommand
    {
        string CommandText { get; set; }
        CommandType CommandType { get; set; }
        void SetParameter(int i, object param);
        void SetParameter(string name, object param);
        void AddParameter(string name, FieldType paramtype);
        string GetParameterValue(string name);
        object GetParameterValueEx(string name);
        Int32 ExecuteNonQuery();
        NorneniaDBDataReader Execute();
    }
}
