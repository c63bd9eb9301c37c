/// <summary>
/// One reward for RewardToastManager: its kind, amount and, for a car, the car's id.
/// </summary>
public class reItem
{
    public rewardType type;
    public int amount;
    public int id;

    public reItem(rewardType type, int amount, int id)
    {
        this.type = type;
        this.amount = amount;
        this.id = id;
    }
}
