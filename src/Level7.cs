public class Level7 : Level
{
    public static Level7 instance;

    void Awake()
    {
        instance = this;
    }
}
