public enum LoadResult
{
    Unknown,
    Success,
    UnsupportedVersion,
    InvalidFileId,
    ReadError,
    FileNotFound
}
