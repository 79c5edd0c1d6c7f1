using System;

/// <summary>
/// dotnet run --project juego [escena]: starts the game and reads the player's commands, one a
/// line, from standard input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Juego juego = new Juego(Console.Out);
        juego.iniciar(args.Length > 0 ? string.Join(" ", args) : null);
        string linea;
        while (!juego.terminado() && (linea = Console.ReadLine()) != null)
        {
            juego.ejecutar(linea);
        }
    }
}
