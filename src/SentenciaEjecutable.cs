/// <summary>
/// A sentence that can be part of a program or of a control structure's body (instructions and
/// structures; conditions cannot).
/// </summary>
public abstract class SentenciaEjecutable : Sentencia
{
}
