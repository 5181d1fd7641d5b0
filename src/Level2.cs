public class Level2 : Level
{
}
