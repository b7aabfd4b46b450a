/*
 * Holds one login user with its password and profile, all stored as strings.
 */
namespace Lanrevan.ModelsDB
{
    public class Usuarios
    {
        public int IdUsuarios { get; set; }
        public string Usuario { get; set; }
        public string Password { get; set; }
        public string Perfil { get; set; }
    }
}
