/*
 * Writes objects into a local SQLite file by reading their public properties through reflection
 * and turning them into SQL text for insert, update and delete statements. Values are written into
 * the text itself as literals. Strings are quoted with embedded quotes doubled, numbers get a '.'
 * separator and dates become yyyy-MM-dd; only the update's id goes in as a parameter. The insert
 * builders collect their column and value lists in the shared static Campos and Datos fields
 * through IngresoCampo, clearing them before and after each statement. Every statement runs
 * through EjecutarSQL on one shared connection; failures are shown in a dialog and reported as
 * false.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace Lanrevan
{
    public class FuncionesLocal
    {
        /// <summary>
        /// The one connection every statement uses; EjecutarSQL opens it before each command and
        /// closes it after, so it is closed between calls.
        /// </summary>
        public static SQLiteConnection Conn;
        /// <summary>
        /// Comma-separated column names gathered by IngresoCampo; paired position by position with
        /// Datos.
        /// </summary>
        static string Campos = "";
        /// <summary>
        /// Comma-separated value literals gathered by IngresoCampo, in the same order as the names
        /// in Campos.
        /// </summary>
        static string Datos = "";

        static FuncionesLocal()
        {
            // New=False means the Datos.db file is expected to exist already; the connection is
            // only created here, not opened.
            Conn = new SQLiteConnection("Data Source=Datos.db;Version=3;New=False;Compress=True;");
        }

        /// <summary>
        /// Runs one statement that returns no rows, with any parameters given. Any exception (open,
        /// bad SQL, constraint) is shown in a dialog and turned into a false result instead of
        /// being thrown.
        /// </summary>
        public static bool EjecutarSQL(string SQL, params SQLiteParameter[] Parametros)
        {
            try
            {                
                Conn.Open();
                using (SQLiteCommand c = new SQLiteCommand(SQL,Conn))
                {
                    c.Parameters.AddRange(Parametros);
                    c.ExecuteNonQuery();
                }
                Conn.Close();
                return true;
            }
            catch(Exception x)
            {
                new frmMessageBox("Error","Error al ejecutar sql: "+x.Message, "Error").ShowDialog();
                // Closing can itself fail after an error; that is swallowed so the method still
                // returns false.
                try
                {
                    Conn.Close();
                }
                catch
                {
                }

                return false;
            }
        }

        /// <summary>
        /// Appends one column and its value literal. Tipo "Texto" or "Fecha" wraps the value in
        /// quotes with inner quotes doubled, so O'Brien becomes 'O''Brien' and a null Dato becomes
        /// ''. Any other Tipo appends the text unchanged, which is how numbers and NULL go in bare.
        /// </summary>
        public static void IngresoCampo(string Campo, string Dato, string Tipo)
        {
            if (Campos == "")
            {
                Campos = Campo;
            }
            else
            {
                Campos = Campos + "," + Campo;
            }
            if (Tipo == "Texto") Dato = "'" + Dato?.Replace("'", "''") + "'";
            else if (Tipo == "Fecha") Dato = "'" + Dato?.Replace("'", "''") + "'";

            if (Datos == "")
            {
                Datos = Dato;
            }
            else
            {
                Datos = Datos + "," + Dato;
            }
        }

        /// <summary>
        /// Inserts one row. Null properties and the property named NombreId are left out, so the
        /// database supplies them. For example, Id=5, Nombre="Ana" and Cantidad=3 with NombreId
        /// "Id" give Insert into T (Nombre,Cantidad) values ('Ana',3).
        /// </summary>
        public static bool InsertarDatos(object Item, string NombreId , string NombreTabla)
        {
            // Clears anything left in the shared lists so only this item's columns are written.
            Datos = "";
            Campos = "";
            foreach (var propiedad in Item.GetType().GetProperties())
            {
                if(propiedad.GetValue(Item) != null)
                {
                    GenerarCampoDatos(propiedad, propiedad.Name, propiedad.GetValue(Item).ToString(), NombreId);                    
                }
            }            
            var SQL = "Insert into "+NombreTabla+" ("+Campos+") ";
            SQL = SQL + "values (" + Datos + ")";
            // Reset after use so the next builder starts from empty lists.
            Campos = "";
            Datos = "";
            bool Respuesta = EjecutarSQL(SQL);
            return Respuesta;
        }

        /// <summary>
        /// Updates the row whose NombreId column equals the item's id value. Each other non-null
        /// property becomes a name = literal pair, formatted the same way as for inserts. If the id
        /// property is missing or null, Id stays "0". Parse or reflection errors are shown in a
        /// dialog and give false.
        /// </summary>
        public static bool ActualizarDatos(object Item, string NombreId, string NombreTabla)
        {
            try
            {
                string Id = "0";
                string CamposUpdate = "";
                Campos = "";
                foreach (var propiedad in Item.GetType().GetProperties())
                {
                    if (propiedad.GetValue(Item) != null)
                    {
                        string n = propiedad.Name;
                        string v = propiedad.GetValue(Item).ToString();

                        // The id is kept out of the set list and used only in the where clause.
                        if (n == NombreId)
                        {
                            Id = v;
                        }
                        else if (propiedad.PropertyType == typeof(string))
                        {
                            if (CamposUpdate == "")
                            {
                                CamposUpdate = n + " = '" + v.Replace("'", "''") + "'";
                            }
                            else
                            {
                                CamposUpdate = CamposUpdate + "," + n + " = '" + v.Replace("'", "''") + "'";
                            }
                        }
                        else if (propiedad.PropertyType == typeof(int))
                        {
                            if (CamposUpdate == "")
                            {
                                CamposUpdate = n + " = " + v;
                            }
                            else
                            {
                                CamposUpdate = CamposUpdate + "," + n + " = " + v;
                            }
                        }
                        else if (propiedad.PropertyType == typeof(double))
                        {
                            // v is the value's text in the current culture and is parsed back in
                            // that culture, then written with two decimals and a '.': 3.14159
                            // becomes 3.14, and 2.5 shown as "2,5" becomes 2.50.
                            double x = double.Parse(v);
                            if (CamposUpdate == "")
                            {
                                CamposUpdate = n + " = " + x.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                CamposUpdate = CamposUpdate + "," + n + " = " + x.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                        else if (propiedad.PropertyType == typeof(decimal))
                        {
                            decimal x = decimal.Parse(v);
                            if (CamposUpdate == "")
                            {
                                CamposUpdate = n + " = " + x.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                CamposUpdate = CamposUpdate + "," + n + " = " + x.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                            }
                        }
                        else if (propiedad.PropertyType == typeof(DateTime) || propiedad.PropertyType == typeof(DateTime?))
                        {
                            // Only the date part is kept; any time of day is dropped.
                            DateTime x = DateTime.Parse(v);
                            if (CamposUpdate == "")
                            {
                                CamposUpdate = n + " = '" + x.Date.ToString("yyyy-MM-dd") + "'";
                            }
                            else
                            {
                                CamposUpdate = CamposUpdate + "," + n + " = '" + x.Date.ToString("yyyy-MM-dd") + "'";
                            }
                        }
                        else
                        {
                            // Any other type: a number with a '.' separator whatever the current
                            // culture, anything else (an enum's name, a Guid) quoted.
                            v = Literal(propiedad, v);
                            if (CamposUpdate == "")
                            {
                                CamposUpdate = n + " = " + v;
                            }
                            else
                            {
                                CamposUpdate = CamposUpdate + "," + n + " = " + v;
                            }
                        }
                    }
                }

                // Nothing but the id to write: there is nothing to change.
                if (CamposUpdate == "") return true;
                // The id value goes in as a parameter.
                string SQL = "Update " + NombreTabla + " set " + CamposUpdate + " where " + NombreId + " = @Id";
                bool Respuesta = EjecutarSQL(SQL, new SQLiteParameter("@Id", Id));
                return Respuesta;
            }
            catch(Exception x)
            {
                new frmMessageBox("Error","Error al actualizar: "+x.Message, "Error").ShowDialog();
                return false;
            }            
            
        }

        /// <summary>
        /// Deletes rows by one column's value. A value that parses as a long is written bare ("42"
        /// gives = 42); anything else is quoted with quotes doubled ("A'1" gives = 'A''1').
        /// </summary>
        public static bool EliminarDatos(string NombreId, string ValorId, string NombreTabla)
        {
            if (ValorId != null && !long.TryParse(ValorId, out _)) ValorId = "'" + ValorId.Replace("'", "''") + "'";
            var SQL = "Delete from " + NombreTabla + " where " + NombreId + " = " + ValorId;
            bool Respuesta = EjecutarSQL(SQL);
            return Respuesta;
        }

        /// <summary>
        /// Inserts all items in one multi-row statement; an empty list returns false without
        /// touching the database. The column list comes from the first item's properties alone, so
        /// every item is expected to have the same properties in the same order.
        /// </summary>
        public static bool InsertarDatosMasivo(List<Object>Items, string NombreId, string NombreTabla)
        {
            if (Items.Count == 0) return false;
            // The key is copied too, so the local rows keep the remote keys: Backup Local resumes
            // from the highest local key, and the other tables refer to Ventas by its key.
            NombreId = null;

            Datos = "";
            Campos = "";
            foreach (var propiedad in Items[0].GetType().GetProperties())
            {
                if (propiedad.GetValue(Items[0]) != null)
                {
                    GenerarCampoDatos(propiedad, propiedad.Name, propiedad.GetValue(Items[0]).ToString(), NombreId);
                }
                else
                {
                    // A null value is still added, as an empty value (NULL for any type but
                    // text), so each row lists as many values as there are columns.
                    GenerarCampoDatos(propiedad, propiedad.Name, "", NombreId);
                }
            }
            var SQL = "Insert into " + NombreTabla + " (" + Campos + ") ";
            SQL = SQL + "values (" + Datos + ")";
            Campos = "";
            Datos = "";

            // Each further item adds only a value group, so three items give Insert into T (a,b)
            // values (...),(...),(...).
            if (Items.Count > 1)
            {
                for (int i = 1; i < Items.Count; i++)
                {
                    foreach (var propiedad in Items[i].GetType().GetProperties())
                    {
                        if (propiedad.GetValue(Items[i]) != null)
                        {
                            GenerarCampoDatos(propiedad, propiedad.Name, propiedad.GetValue(Items[i]).ToString(), NombreId);
                        }
                        else
                        {
                            GenerarCampoDatos(propiedad, propiedad.Name, "", NombreId);
                        }
                    }
                    SQL = SQL +",("+ Datos + ")";
                    // Campos is rebuilt for every item but not used here, so it is cleared along
                    // with Datos.
                    Campos = "";
                    Datos = "";
                }
            }
            
            bool Respuesta = EjecutarSQL(SQL);
            return Respuesta;
        }

        /// <summary>
        /// Chooses how one property value is written, by its declared type. The property named
        /// NombreId is skipped. Strings and dates are quoted, ints go in as their text, and doubles
        /// and decimals get two decimals with a '.'. Any other type goes through Literal.
        /// </summary>
        public static void GenerarCampoDatos(System.Reflection.PropertyInfo Propiedad, string n , string v, string NombreId)
        {
            if(n == NombreId)
            {

            }
            else if (Propiedad.PropertyType == typeof(string))
            {
                IngresoCampo(n, v, "Texto");
            }
            else if (Propiedad.PropertyType == typeof(int))
            {
                IngresoCampo(n, v, "Numero");
            }
            else if (Propiedad.PropertyType == typeof(double))
            {
                // The value text is in the current culture, so it is parsed in that culture before
                // being rewritten in the invariant one.
                double x = double.Parse(v);
                IngresoCampo(n ,x.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), "Numero");
            }
            else if (Propiedad.PropertyType == typeof(decimal))
            {
                decimal x = decimal.Parse(v);
                IngresoCampo(n, x.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), "Numero");
            }
            else if (Propiedad.PropertyType == typeof(DateTime) || Propiedad.PropertyType == typeof(DateTime?))
            {
                // An empty value is a null date (InsertarDatosMasivo), such as an open Caja's FechaCierre.
                if (v == "") { IngresoCampo(n, "NULL", "Numero"); return; }
                DateTime x = DateTime.Parse(v);
                // Passed as "Texto" so the yyyy-MM-dd date is quoted.
                IngresoCampo(n, x.Date.ToString("yyyy-MM-dd"), "Texto");
            }
            else
            {
                // Any other type: an empty value is a null one (InsertarDatosMasivo), a number goes
                // with a '.' separator whatever the current culture, anything else is quoted.
                IngresoCampo(n, v == "" ? "NULL" : Literal(Propiedad, v), "Numero");
            }
        }

        /// <summary>
        /// The SQL text of a value of a type without a branch of its own, from its ToString text in
        /// the current culture: a number (nullable ones too) with a '.' separator, else quoted.
        /// </summary>
        static string Literal(System.Reflection.PropertyInfo Propiedad, string v)
        {
            // Nullable types are unwrapped, so an int? or long? is formatted like its underlying
            // number.
            Type t = Nullable.GetUnderlyingType(Propiedad.PropertyType) ?? Propiedad.PropertyType;
            if (t.IsPrimitive || t == typeof(decimal))
                return Convert.ToString(Convert.ChangeType(v, t), System.Globalization.CultureInfo.InvariantCulture);
            // Non-numeric types, such as an enum's name or a Guid, are quoted with quotes doubled.
            return "'" + v.Replace("'", "''") + "'";
        }
    }
}
