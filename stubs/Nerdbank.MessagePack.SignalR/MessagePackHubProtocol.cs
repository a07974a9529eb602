// A small replacement for the package Nerdbank.MessagePack.SignalR, which no registry serves; only
// the members this project calls. The SignalR hub protocol "messagepack" (version 2, binary) as the
// SignalR hub protocol specification describes it: every message is a msgpack array, framed by its
// length as a VarInt. Argument, item and result values go through Nerdbank.MessagePack with the
// shapes of the given PolyType provider.

using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using Microsoft.AspNetCore.Connections;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Protocol;
using PolyType;
using PolyType.ReflectionProvider;

namespace Nerdbank.MessagePack.SignalR;

/// <summary>
/// Encodes and decodes SignalR hub messages: WriteMessage serializes the message array into a
/// scratch buffer first, because the VarInt length prefix must be known before the body is written.
/// TryParseMessage advances the input only past complete frames, so a partial frame stays in place
/// for the next call, and it skips frames whose message type is unknown. The binder supplies the
/// types that arguments, stream items and results are read as, and values of unknown or object type
/// are read as plain primitives. When arguments or stream items fail to bind, the result is a
/// binding-failure message, and a result that fails to deserialize becomes an error completion;
/// neither throws.
/// </summary>
internal sealed class MessagePackHubProtocol : IHubProtocol
{
    private const int InvocationType = 1;
    private const int StreamItemType = 2;
    private const int CompletionType = 3;
    private const int StreamInvocationType = 4;
    private const int CancelInvocationType = 5;
    private const int PingType = 6;
    private const int CloseType = 7;
    private const int AckType = 8;
    private const int SequenceType = 9;

    private const int ErrorResult = 1;
    private const int VoidResult = 2;
    private const int NonVoidResult = 3;

    private readonly ITypeShapeProvider _shapeProvider;
    private readonly MessagePackSerializer _serializer;

    public MessagePackHubProtocol(ITypeShapeProvider shapeProvider, MessagePackSerializer serializer)
    {
        _shapeProvider = shapeProvider;
        _serializer = serializer;
    }

    public string Name => "messagepack";

    public int Version => 2;

    public TransferFormat TransferFormat => TransferFormat.Binary;

    public bool IsVersionSupported(int version) => version <= Version;

    public ReadOnlyMemory<byte> GetMessageBytes(HubMessage message)
    {
        var buffer = new ArrayBufferWriter<byte>();
        WriteMessage(message, buffer);
        return buffer.WrittenMemory;
    }

    public void WriteMessage(HubMessage message, IBufferWriter<byte> output)
    {
        var body = new ArrayBufferWriter<byte>();
        var writer = new MessagePackWriter(body);
        WriteBody(ref writer, message);
        writer.Flush();

        // Length prefix: 7 bits a byte, least significant group first, high bit set while more follow.
        var length = (uint)body.WrittenCount;
        Span<byte> prefix = stackalloc byte[5];
        var count = 0;
        do
        {
            var b = (byte)(length & 0x7F);
            length >>= 7;
            prefix[count++] = length > 0 ? (byte)(b | 0x80) : b;
        } while (length > 0);

        output.Write(prefix[..count]);
        output.Write(body.WrittenSpan);
    }

    public bool TryParseMessage(ref ReadOnlySequence<byte> input, IInvocationBinder binder, [NotNullWhen(true)] out HubMessage? message)
    {
        while (TryReadFrame(ref input, out var frame))
        {
            message = ParseBody(frame, binder);
            if (message != null)
            {
                return true;
            }
            // A message type this side does not know is passed over.
        }

        message = null;
        return false;
    }

    private static bool TryReadFrame(ref ReadOnlySequence<byte> input, out ReadOnlySequence<byte> frame)
    {
        frame = default;
        var reader = new SequenceReader<byte>(input);
        uint length = 0;
        var shift = 0;
        byte b;
        do
        {
            if (!reader.TryRead(out b))
            {
                return false;
            }
            if (shift == 28 && b > 0x07)
            {
                throw new InvalidDataException("Messages over 2GB in size are not supported.");
            }
            length |= (uint)(b & 0x7F) << shift;
            shift += 7;
        } while ((b & 0x80) != 0);

        if (reader.Remaining < length)
        {
            return false;
        }

        frame = input.Slice(reader.Position, length);
        input = input.Slice(frame.End);
        return true;
    }

    private void WriteBody(ref MessagePackWriter writer, HubMessage message)
    {
        switch (message)
        {
            case InvocationMessage invocation:
                WriteInvocation(ref writer, InvocationType, invocation);
                break;
            case StreamInvocationMessage streamInvocation:
                WriteInvocation(ref writer, StreamInvocationType, streamInvocation);
                break;
            case StreamItemMessage streamItem:
                writer.WriteArrayHeader(4);
                writer.Write(StreamItemType);
                WriteHeaders(ref writer, streamItem.Headers);
                writer.Write(streamItem.InvocationId);
                WriteValue(ref writer, streamItem.Item);
                break;
            case CompletionMessage completion:
                var kind = completion.Error != null ? ErrorResult : completion.HasResult ? NonVoidResult : VoidResult;
                writer.WriteArrayHeader(kind == VoidResult ? 4 : 5);
                writer.Write(CompletionType);
                WriteHeaders(ref writer, completion.Headers);
                writer.Write(completion.InvocationId);
                writer.Write(kind);
                if (kind == ErrorResult)
                {
                    writer.Write(completion.Error);
                }
                else if (kind == NonVoidResult)
                {
                    WriteValue(ref writer, completion.Result);
                }
                break;
            case CancelInvocationMessage cancel:
                writer.WriteArrayHeader(3);
                writer.Write(CancelInvocationType);
                WriteHeaders(ref writer, cancel.Headers);
                writer.Write(cancel.InvocationId);
                break;
            case PingMessage:
                writer.WriteArrayHeader(1);
                writer.Write(PingType);
                break;
            case CloseMessage close:
                writer.WriteArrayHeader(3);
                writer.Write(CloseType);
                writer.Write(close.Error);
                writer.Write(close.AllowReconnect);
                break;
            case AckMessage ack:
                writer.WriteArrayHeader(2);
                writer.Write(AckType);
                writer.Write(ack.SequenceId);
                break;
            case SequenceMessage sequence:
                writer.WriteArrayHeader(2);
                writer.Write(SequenceType);
                writer.Write(sequence.SequenceId);
                break;
            default:
                throw new InvalidDataException($"Unexpected message type: {message.GetType().Name}");
        }
    }

    private void WriteInvocation(ref MessagePackWriter writer, int type, HubMethodInvocationMessage message)
    {
        writer.WriteArrayHeader(6);
        writer.Write(type);
        WriteHeaders(ref writer, message.Headers);
        if (message.InvocationId is null)
        {
            writer.WriteNil();
        }
        else
        {
            writer.Write(message.InvocationId);
        }
        writer.Write(message.Target);

        writer.WriteArrayHeader(message.Arguments.Length);
        foreach (var argument in message.Arguments)
        {
            WriteValue(ref writer, argument);
        }

        var streamIds = message.StreamIds ?? [];
        writer.WriteArrayHeader(streamIds.Length);
        foreach (var streamId in streamIds)
        {
            writer.Write(streamId);
        }
    }

    private static void WriteHeaders(ref MessagePackWriter writer, IDictionary<string, string>? headers)
    {
        writer.WriteMapHeader(headers?.Count ?? 0);
        if (headers is null)
        {
            return;
        }
        foreach (var header in headers)
        {
            writer.Write(header.Key);
            writer.Write(header.Value);
        }
    }

    private void WriteValue(ref MessagePackWriter writer, object? value)
    {
        if (value is null)
        {
            writer.WriteNil();
            return;
        }
        _serializer.SerializeObject(ref writer, value, GetShape(value.GetType()));
    }

    private HubMessage? ParseBody(ReadOnlySequence<byte> frame, IInvocationBinder binder)
    {
        var reader = new MessagePackReader(frame);
        var itemCount = reader.ReadArrayHeader();
        var type = reader.ReadInt32();

        switch (type)
        {
            case InvocationType:
            case StreamInvocationType:
                return ParseInvocation(ref reader, binder, type, itemCount);
            case StreamItemType:
            {
                var headers = ReadHeaders(ref reader);
                var invocationId = reader.ReadString()!;
                object? item;
                try
                {
                    item = ReadValue(ref reader, binder.GetStreamItemType(invocationId));
                }
                catch (Exception ex)
                {
                    return new StreamBindingFailureMessage(invocationId, ExceptionDispatchInfo.Capture(ex));
                }
                return WithHeaders(new StreamItemMessage(invocationId, item), headers);
            }
            case CompletionType:
            {
                var headers = ReadHeaders(ref reader);
                var invocationId = reader.ReadString()!;
                var kind = reader.ReadInt32();
                CompletionMessage completion;
                switch (kind)
                {
                    case ErrorResult:
                        completion = CompletionMessage.WithError(invocationId, reader.ReadString());
                        break;
                    case VoidResult:
                        completion = CompletionMessage.Empty(invocationId);
                        break;
                    case NonVoidResult:
                        Type? resultType = null;
                        try
                        {
                            resultType = binder.GetReturnType(invocationId);
                            completion = CompletionMessage.WithResult(invocationId, ReadValue(ref reader, resultType));
                        }
                        catch (Exception ex)
                        {
                            completion = CompletionMessage.WithError(invocationId,
                                $"Error trying to deserialize result to {resultType?.Name ?? "the expected type"}. {ex.Message}");
                        }
                        break;
                    default:
                        throw new InvalidDataException($"Invalid invocation result kind: {kind}.");
                }
                return WithHeaders(completion, headers);
            }
            case CancelInvocationType:
            {
                var headers = ReadHeaders(ref reader);
                return WithHeaders(new CancelInvocationMessage(reader.ReadString()!), headers);
            }
            case PingType:
                return PingMessage.Instance;
            case CloseType:
            {
                var error = reader.ReadString();
                var allowReconnect = itemCount > 2 && reader.ReadBoolean();
                return new CloseMessage(error, allowReconnect);
            }
            case AckType:
                return new AckMessage(reader.ReadInt64());
            case SequenceType:
                return new SequenceMessage(reader.ReadInt64());
            default:
                return null;
        }
    }

    private HubMessage ParseInvocation(ref MessagePackReader reader, IInvocationBinder binder, int type, int itemCount)
    {
        var headers = ReadHeaders(ref reader);
        var invocationId = reader.ReadString();
        var target = reader.ReadString()!;

        object?[] arguments;
        try
        {
            var parameterTypes = binder.GetParameterTypes(target);
            var argumentCount = reader.ReadArrayHeader();
            if (argumentCount != parameterTypes.Count)
            {
                throw new InvalidDataException(
                    $"Invocation provides {argumentCount} argument(s) but target expects {parameterTypes.Count}.");
            }
            arguments = new object?[argumentCount];
            for (var i = 0; i < argumentCount; i++)
            {
                arguments[i] = ReadValue(ref reader, parameterTypes[i]);
            }
        }
        catch (Exception ex)
        {
            return new InvocationBindingFailureMessage(invocationId, target, ExceptionDispatchInfo.Capture(ex));
        }

        string[]? streamIds = null;
        if (itemCount > 5)
        {
            var streamCount = reader.ReadArrayHeader();
            if (streamCount > 0)
            {
                streamIds = new string[streamCount];
                for (var i = 0; i < streamCount; i++)
                {
                    streamIds[i] = reader.ReadString()!;
                }
            }
        }

        HubMethodInvocationMessage message = type == InvocationType
            ? new InvocationMessage(invocationId, target, arguments, streamIds)
            : new StreamInvocationMessage(invocationId!, target, arguments, streamIds);
        return WithHeaders(message, headers);
    }

    private static Dictionary<string, string>? ReadHeaders(ref MessagePackReader reader)
    {
        var count = reader.ReadMapHeader();
        if (count == 0)
        {
            return null;
        }
        var headers = new Dictionary<string, string>(count, StringComparer.Ordinal);
        for (var i = 0; i < count; i++)
        {
            var key = reader.ReadString()!;
            headers[key] = reader.ReadString()!;
        }
        return headers;
    }

    private static T WithHeaders<T>(T message, Dictionary<string, string>? headers) where T : HubInvocationMessage
    {
        if (headers != null)
        {
            message.Headers = headers;
        }
        return message;
    }

    private object? ReadValue(ref MessagePackReader reader, Type? type)
    {
        if (type is null || type == typeof(object))
        {
            // No known target type: the value is read as plain msgpack primitives, maps and arrays.
            return _serializer.DeserializePrimitives(ref reader);
        }
        if (reader.TryReadNil())
        {
            return null;
        }
        return _serializer.DeserializeObject(ref reader, GetShape(type));
    }

    // The shapes come from the given provider; a type it does not hold (a primitive no hub method
    // names, say) falls back to PolyType's reflection provider.
    private ITypeShape GetShape(Type type)
        => _shapeProvider.GetTypeShape(type) ?? ReflectionTypeShapeProvider.Default.GetTypeShapeOrThrow(type);
}
