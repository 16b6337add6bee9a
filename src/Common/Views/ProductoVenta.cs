/*
 * Holds one product line of a sale as public auto-properties with no validation or logic, so each
 * value is whatever the caller set, or null, zero or false by default.
 */
namespace Common.Views
{
    /// <summary>
    /// Una clase que modela un determinado producto, utilizado en las ventas.
    /// </summary>         
    public class ProductoVenta
    {
        public string idProducto { set; get; }
        public string codigoInterno { set; get; }
        public string codigoBarra { set; get; }
        /// <summary>
        /// cantidad and cantidadVenta are separate fields, and nothing here keeps them in step with
        /// each other or with importe.
        /// </summary>
        public double cantidad { set; get; }
        public string descripcion { set; get; }
        public double precioVenta { set; get; }
        public double precioVentaBase { set; get; }   
        public double iva { set; get; }
        public double existencia { set; get; }
        public long productoReferencia { set; get; }
        public double cantidadVenta { set; get; }
        public double importe { set; get; }
        public double precioCompra { set; get; }
        public int consecutivoPromocion { set; get; }
        public int cuantasPromociones { set; get; }
        public long idIncidenciaCliente { set; get; }
        public double descuento { set; get; }
        public bool promoAplicada { set; get; }
        public long idPromocion { set; get; }
        public long idProductoPromocion { set; get; }   
        public double peso { set; get; }
        public bool esBase { set; get; }

    }
}
