namespace Lanrevan.ModelsDB
{
    /// <summary>
    /// One user profile; each permission that Funciones.ConsultarPerfilUsuario is asked for holds "SI" or "NO".
    /// </summary>
    public class Perfiles
    {
        public int IdPerfiles { get; set; }
        public string Perfil { get; set; }
        public string ModificarProductos { get; set; }
        public string NuevoUsuario { get; set; }
        public string Parametros { get; set; }
        public string AdministrarUsuarios { get; set; }
        public string AdministrarPerfiles { get; set; }
        public string ListaMayorista { get; set; }
        public string ListaCosto { get; set; }
        public string ModificarPrecio { get; set; }
        public string CuentaCorriente { get; set; }
    }
}
