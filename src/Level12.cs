public class Level12 : Level
{
    public static Level12 instance;

    void Awake()
    {
        instance = this;
    }
}
