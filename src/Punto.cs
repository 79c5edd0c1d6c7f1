/// <summary>
/// A point of the map's grid. It is the key of the tiles' dictionary, so two points with the same
/// coordinates are equal.
/// </summary>
public class Punto
{
    private int x;
    private int y;

    public Punto(int x, int y)
    {
        this.setX(x);
        this.setY(y);
    }

    public int getX() { return this.x; }
    public void setX(int nuevoX) { this.x = nuevoX; }

    public int getY() { return this.y; }
    public void setY(int nuevoY) { this.y = nuevoY; }

    public override bool Equals(object obj)
    {
        Punto otro = obj as Punto;
        return otro != null && otro.getX() == this.getX() && otro.getY() == this.getY();
    }

    public override int GetHashCode()
    {
        return this.getX() * 397 ^ this.getY();
    }

    public override string ToString()
    {
        return "(" + this.getX() + ", " + this.getY() + ")";
    }
}
