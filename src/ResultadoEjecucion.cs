using System.Collections.Generic;

/// <summary>
/// The result of a robot's operation. Codes: 0 success, 1 information, 2 warning, 3 effect, 4
/// failure (it ends the program).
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
