public abstract class ByteSequence
{
}
