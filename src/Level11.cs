public class Level11 : Level
{
    public static Level11 instance;

    void Awake()
    {
        instance = this;
    }

    public void faded()
    {
        fade();
    }

    public void secondWall()
    {
        next();
    }
}
