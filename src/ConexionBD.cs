/*
 * Supplies one fixed OLE DB connection string for a local database file.
 */
namespace MitaTra
{
    class ConexionBD
    {
       public string Consulta_Str_Conexion()
        {
            // Returns the same literal on every call.
            return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=C:\\wellavik_html\\db\\sincodb.accdb;Persist Security Info=False;";

        }
    }
}
