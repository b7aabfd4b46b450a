namespace Lanrevan.Properties
{
    /// <summary>
    /// The program's images, read from Properties\Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Lanrevan.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static global::System.Drawing.Bitmap Imagen(string nombre)
        {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(nombre);
        }

        internal static global::System.Drawing.Bitmap Buscar => Imagen("Buscar");

        internal static global::System.Drawing.Bitmap CajaDiaria => Imagen("CajaDiaria");

        internal static global::System.Drawing.Bitmap CajaGeneral => Imagen("CajaGeneral");

        internal static global::System.Drawing.Bitmap Cancelar => Imagen("Cancelar");

        internal static global::System.Drawing.Bitmap Configurar => Imagen("Configurar");

        internal static global::System.Drawing.Bitmap CtaCte => Imagen("CtaCte");

        internal static global::System.Drawing.Bitmap Cuadrados_Fondo_DrateZo_1 => Imagen("Cuadrados_Fondo_DrateZo_1");

        internal static global::System.Drawing.Bitmap Cuadrados_Fondo_DrateZo_2 => Imagen("Cuadrados_Fondo_DrateZo_2");

        internal static global::System.Drawing.Bitmap Dinero => Imagen("Dinero");

        internal static global::System.Drawing.Bitmap Editar => Imagen("Editar");

        internal static global::System.Drawing.Bitmap Excel => Imagen("Excel");

        internal static global::System.Drawing.Bitmap Guardar => Imagen("Guardar");

        internal static global::System.Drawing.Bitmap Impresora => Imagen("Impresora");

        internal static global::System.Drawing.Bitmap Info => Imagen("Info");

        internal static global::System.Drawing.Bitmap Nuevo => Imagen("Nuevo");

        internal static global::System.Drawing.Bitmap Proveedor => Imagen("Proveedor");

        internal static global::System.Drawing.Bitmap Stock => Imagen("Stock");

        internal static global::System.Drawing.Bitmap User => Imagen("User");

        internal static global::System.Drawing.Bitmap download => Imagen("download");
    }
}
