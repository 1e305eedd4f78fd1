/// <summary>
/// Names four share targets, valued 0 to 3 in declaration order.
/// </summary>
public enum ShareType
{
    Native,
    Facebook,
    Twitter,
    Whatsapp
}
