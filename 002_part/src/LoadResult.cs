public enum LoadResult
{
    Unknown,
    Success,
    UnsupportedVersion,
    InvalidHeader,
    ReadError,
    FileNotFound
}
