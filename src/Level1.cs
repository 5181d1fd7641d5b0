public class Level1 : Level
{
    public int amount;

    public void Percentage()
    {
        Percentage(amount);
    }
}
