using System.Collections.Generic;

/// <summary>
/// Resultado de una operacion del robot. Codigos: 0 exito, 1 informacion, 2 advertencia, 3 efecto,
/// 4 falla (termina el programa).
/// </summary>
public class ResultadoEjecucion
{
    private int codigo;
    private List<string> mensajes;

    public ResultadoEjecucion(int codigo, params string[] mensajes)
    {
        this.setCodigo(codigo);
        this.mensajes = new List<string>(mensajes);
    }

    public int getCodigo() { return this.codigo; }
    public void setCodigo(int nuevoCodigo) { this.codigo = nuevoCodigo; }

    public List<string> getMensajes() { return this.mensajes; }
}
