/*
 * Models a robot's state on the grid, which is its position, the tile it left last, its facing and
 * the pieces it has picked up, together with the operations a program runs on it. Each operation
 * asks the Mapa whether it can act and updates the state. It then has the RobotMovimientoHelper
 * redraw the model and returns a ResultadoEjecucion whose code tells the caller how to go on.
 * Subclasses add blocks by overriding the two special-block lists.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A robot that runs the program on the map. It starts on (1,1) facing increasing y; Derecha turns
/// it toward increasing x. The operations are called by reflection with the name each instruction
/// keeps, so they are public and take no parameters.
/// </summary>
public abstract class Robot
{
    /// <summary>
    /// Every Mapa call below receives this robot itself rather than a tile.
    /// </summary>
    protected Mapa mapa;
    /// <summary>
    /// Kept as the GameObject, so getRobotMovimientoHelper looks the component up on each call.
    /// </summary>
    protected GameObject robotMovimientoHelper;
    /// <summary>
    /// These prefabs and the panel are only passed on to each block the lists below build.
    /// </summary>
    protected GameObject prefabInstruccion;
    protected GameObject prefabCondicion;
    protected GameObject instruccionesUI;

    private Punto posicionInicial = new Punto(1, 1);
    private Punto posicion = new Punto(1, 1);
    /// <summary>
    /// Operations replace these Punto objects instead of changing their coordinates, so
    /// posicionAnterior keeps the tile from before the last move.
    /// </summary>
    private Punto posicionAnterior = new Punto(1, 1);
    // Direction as a step on the grid: (0,1) is increasing y
    private Punto direccion = new Punto(0, 1);
    /// <summary>
    /// Rises once for each successful agarrar, and only reiniciar sets it back to 0.
    /// </summary>
    private int cantPiezasAgarradas;

    protected Robot(Mapa mapa, GameObject robotMovimientoHelper, GameObject prefabInstruccion, GameObject prefabCondicion, GameObject instruccionesUI)
    {
        this.mapa = mapa;
        this.robotMovimientoHelper = robotMovimientoHelper;
        this.prefabInstruccion = prefabInstruccion;
        this.prefabCondicion = prefabCondicion;
        this.instruccionesUI = instruccionesUI;
    }

    public Punto getPosicion() { return this.posicion; }
    public Punto getDireccion() { return this.direccion; }
    public int getCantPiezasAgarradas() { return this.cantPiezasAgarradas; }

    public RobotMovimientoHelper getRobotMovimientoHelper() { return this.robotMovimientoHelper.GetComponent<RobotMovimientoHelper>(); }

    /// <summary>
    /// For example, at (1,1) facing (0,1) this gives (1,2), and facing (-1,0) it gives (0,1). No
    /// bounds are checked here; Mapa decides what the tile is.
    /// </summary>
    public Punto getRobotSiguienteCasillero()
    {
        return new Punto(this.posicion.getX() + this.direccion.getX(), this.posicion.getY() + this.direccion.getY());
    }

    // Blocks that every robot has
    public List<Instruccion> getInstruccionesDisponibles()
    {
        // A new list is built on each call. The second name of each block is the Robot method
        // looked up by reflection, and all five exist here, so Programa.robotPuede accepts them
        // for every robot.
        return new List<Instruccion>
        {
            new Instruccion("Avanzar", "avanzar", this.prefabInstruccion, this.instruccionesUI),
            new Instruccion("Izquierda", "girarIzquierda", this.prefabInstruccion, this.instruccionesUI),
            new Instruccion("Derecha", "girarDerecha", this.prefabInstruccion, this.instruccionesUI),
            new Instruccion("Agarrar", "agarrar", this.prefabInstruccion, this.instruccionesUI),
            new Instruccion("Terminar", "terminar", this.prefabInstruccion, this.instruccionesUI)
        };
    }

    /// <summary>
    /// The base robot has no extra blocks; Laserbot, Drone and Perrobot override these lists.
    /// </summary>
    public virtual List<Instruccion> getInstruccionesEspeciales() { return new List<Instruccion>(); }
    public virtual List<Condicion> getCondicionesEspeciales() { return new List<Condicion>(); }

    //Operations
    public ResultadoEjecucion avanzar()
    {
        // When the next tile cannot be entered, the robot stays put, plays Chocar and returns code
        // 2, a warning, so the program goes on.
        if (!this.mapa.esAccesible(this))
        {
            this.getRobotMovimientoHelper().animar(this, "Chocar");
            return new ResultadoEjecucion(2, I18n.Instance.getString("ESCENARIOS_CONSOLA_NO_SE_PUEDE_AVANZAR"));
        }
        // Saved before moving, so volver can step back one tile.
        this.posicionAnterior = this.posicion;
        this.posicion = this.getRobotSiguienteCasillero();
        // animar places the model from getPosicion, so it must run after posicion changes.
        this.getRobotMovimientoHelper().animar(this, "Avanzar");
        return new ResultadoEjecucion(0);
    }

    public ResultadoEjecucion girarIzquierda()
    {
        // A quarter turn of the step: (0,1) → (-1,0) → (0,-1) → (1,0) → (0,1).
        this.direccion = new Punto(-this.direccion.getY(), this.direccion.getX());
        this.getRobotMovimientoHelper().animar(this, "Izquierda");
        return new ResultadoEjecucion(0);
    }

    public ResultadoEjecucion girarDerecha()
    {
        // The opposite turn: (0,1) → (1,0) → (0,-1) → (-1,0) → (0,1).
        this.direccion = new Punto(this.direccion.getY(), -this.direccion.getX());
        this.getRobotMovimientoHelper().animar(this, "Derecha");
        return new ResultadoEjecucion(0);
    }

    public ResultadoEjecucion agarrar()
    {
        // Without a piece the result is code 4, which ends the program, and nothing is animated.
        if (!this.mapa.hayPieza(this))
        {
            return new ResultadoEjecucion(4, I18n.Instance.getString("ESCENARIOS_CONSOLA_NO_HAY_PIEZA"));
        }
        // The count rises only after the map has taken the piece, and the result is code 3.
        this.mapa.agarrar(this);
        this.cantPiezasAgarradas++;
        this.getRobotMovimientoHelper().animar(this, "Agarrar");
        return new ResultadoEjecucion(3, I18n.Instance.getString("ESCENARIOS_CONSOLA_PIEZA_OBTENIDA"));
    }

    public ResultadoEjecucion terminar()
    {
        // Changes no state; code 3 carries the end-of-program message.
        this.getRobotMovimientoHelper().animar(this, "Terminar");
        return new ResultadoEjecucion(3, I18n.Instance.getString("ESCENARIOS_CONSOLA_FIN_PROGRAMA"));
    }

    /// <summary>
    /// Undoes the last move.
    /// </summary>
    public void volver()
    {
        // Goes back one step only: posicionAnterior is left as it is, so a second call stays on
        // the same tile, and the facing is not restored.
        this.posicion = this.posicionAnterior;
        this.getRobotMovimientoHelper().animar(this, "Idle");
    }

    /// <summary>
    /// Goes back to the start, facing as it started and with no pieces.
    /// </summary>
    public void reiniciar()
    {
        // Both fields point to the start tile, so a volver right after this stays at the start.
        this.posicion = this.posicionInicial;
        this.posicionAnterior = this.posicionInicial;
        // A new Punto gives the starting facing, increasing y.
        this.direccion = new Punto(0, 1);
        this.cantPiezasAgarradas = 0;
        this.getRobotMovimientoHelper().animar(this, "Idle");
    }
}
