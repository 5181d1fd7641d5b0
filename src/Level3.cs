public class Level3 : Level
{
    public int amount;

    public void Percentage()
    {
        Percentage(amount);
    }

    public void ProgressToNext()
    {
        next();
    }
}
