public class Level10 : Level
{
    public static Level10 instance;

    void Awake()
    {
        instance = this;
    }
}
