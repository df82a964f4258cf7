namespace App.Domain
{
    public class MixedOptions
    {
    }

    public class TextOptions
    {
    }

    public class LabelOptions
    {
    }
}
