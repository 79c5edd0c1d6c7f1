/// <summary>
/// Sentencia que puede formar parte de un programa o del cuerpo de una estructura de control
/// (instrucciones y estructuras; las condiciones no).
/// </summary>
public abstract class SentenciaEjecutable : Sentencia
{
}
