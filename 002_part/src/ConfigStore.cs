public class ConfigStore
{
    private string name = string.Empty;
    private string key = string.Empty;

    public static string bnv(string value)
    {
        return value;
    }

    public void boa()
    {
        this.name = string.Empty;
        this.key = string.Empty;
    }

    public void bnx(string key)
    {
        this.key = key;
    }

    public void no(string name)
    {
        this.name = name;
    }

    public string nn()
    {
        return this.name;
    }

    public string nm()
    {
        return this.key;
    }

    public string GetName()
    {
        return this.nn();
    }

    public string GetCode()
    {
        return this.nm();
    }

    public bool bob()
    {
        return false;
    }

    public bool bod()
    {
        return false;
    }

    public bool no()
    {
        return false;
    }

    public bool np()
    {
        return false;
    }

    public bool nq()
    {
        return false;
    }
}
