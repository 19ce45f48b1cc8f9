// Stand-in for the GeneXus .NET runtime (GxClasses): the data store provider that runs the cursors of a
// program's <program>__default helper on PostgreSQL (Npgsql). A for-each cursor reads its rows at once,
// so that a program may update while it loops; @names in the SQL are bound from the cursor's parameter list.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;
using Npgsql;

namespace GeneXus.Data.NTier
{
   public interface IFieldGetter
   {
      short getShort(int column);
      int getInt(int column);
      long getLong(int column);
      string getVarchar(int column);
      DateTime getGXDate(int column);
      DateTime getGXDateTime(int column);
      bool wasNull(int column);
   }

   public class Cursor
   {
      public string Name, Sql;
      public string[] Parameters;

      public Cursor(string name, string sql, string[] parameters)
      {
         Name = name;
         Sql = sql;
         Parameters = parameters;
      }
   }

   public class ForEachCursor : Cursor
   {
      public ForEachCursor(string name, string sql, string[] parameters) : base(name, sql, parameters) { }
   }

   public class UpdateCursor : Cursor
   {
      public UpdateCursor(string name, string sql, string[] parameters) : base(name, sql, parameters) { }
   }

   public abstract class DataStoreHelperBase
   {
      public abstract Cursor[] getCursors();
      public virtual string getDynamicStatement(int cursor, GxContext context, Object[] dynConstraints) => null;
      public virtual void getResults(int cursor, IFieldGetter rslt, Object[] buf) { }
   }

   public class DataStoreProvider
   {
      GxContext context;
      DataStoreHelperBase helper;
      Object[][] buffers;
      Cursor[] cursors;
      string[] statements;
      List<object[]>[] rows;
      int[] position;
      short[] status;

      public DataStoreProvider(GxContext context, DataStoreHelperBase helper, Object[][] buffers)
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         statements = new string[cursors.Length];
         rows = new List<object[]>[cursors.Length];
         position = new int[cursors.Length];
         status = new short[cursors.Length];
      }

      public void dynParam(int cursor, Object[] dynConstraints) =>
         statements[cursor] = helper.getDynamicStatement(cursor, context, (Object[])dynConstraints[0]);

      public void execute(int cursor, Object[] parms)
      {
         Cursor c = cursors[cursor];
         using (NpgsqlCommand command = new NpgsqlCommand(statements[cursor] ?? c.Sql, context.Connection))
         {
            for (int i = 0; i < c.Parameters.Length; i++)
               if (command.CommandText.Contains(c.Parameters[i])) command.Parameters.AddWithValue(c.Parameters[i], parms[i] ?? DBNull.Value);
            if (!(c is ForEachCursor))
            {
               command.ExecuteNonQuery();
               return;
            }
            rows[cursor] = new List<object[]>();
            using (NpgsqlDataReader reader = command.ExecuteReader())
               while (reader.Read())
               {
                  object[] row = new object[reader.FieldCount];
                  reader.GetValues(row);
                  rows[cursor].Add(row);
               }
         }
         position[cursor] = -1;
         readNext(cursor);
      }

      public void readNext(int cursor)
      {
         if (++position[cursor] >= rows[cursor].Count)
         {
            status[cursor] = 101;
            return;
         }
         status[cursor] = 0;
         helper.getResults(cursor, new GxDataRecord(rows[cursor][position[cursor]]), buffers[cursor]);
      }

      public short getStatus(int cursor) => status[cursor];
      public void close(int cursor) => rows[cursor] = null;
   }
}

namespace GeneXus.Data.NTier.ADO
{
   public class GxDataRecord : IFieldGetter
   {
      object[] row;

      public GxDataRecord(object[] row)
      {
         this.row = row;
      }

      public bool wasNull(int column) => row[column - 1] is DBNull;
      public short getShort(int column) => wasNull(column) ? (short)0 : Convert.ToInt16(row[column - 1]);
      public int getInt(int column) => wasNull(column) ? 0 : Convert.ToInt32(row[column - 1]);
      public long getLong(int column) => wasNull(column) ? 0 : Convert.ToInt64(row[column - 1]);
      public string getVarchar(int column) => wasNull(column) ? "" : Convert.ToString(row[column - 1]);
      public DateTime getGXDate(int column) => wasNull(column) ? DateTime.MinValue : Convert.ToDateTime(row[column - 1]).Date;
      public DateTime getGXDateTime(int column) => wasNull(column) ? DateTime.MinValue : Convert.ToDateTime(row[column - 1]);
   }
}
