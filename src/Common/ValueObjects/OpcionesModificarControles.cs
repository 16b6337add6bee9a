/*
 * Selects which change modificarControles makes to a control: text, visibility or enabled state.
 */
namespace Common.ValueObjects
{
    public enum OpcionesModificarControles
    {
        ASIGNAR_TEXTO,
        MOSTRAR_OCULTAR,
        ACTIVAR_DESACTIVAR
    }
}
