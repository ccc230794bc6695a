# The one test: the program lists the devices of a small ALSA config and writes output.txt.
set -e
root=$(pwd)
dir=$(mktemp -d)
cd "$dir"
cat > asound.conf <<'C'
pcm.speaker { type null; hint.description "Speaker|IOIDOutput" }
pcm.duplex { type null; hint.description "Duplex" }
pcm.mic { type null; hint.description "Mic|IOIDInput" }
C
ALSA_CONFIG_PATH="$dir/asound.conf" dotnet run --project "$root" > out.txt
printf 'Playback devices:\n0: speaker\n1: duplex\n\nRecording devices:\n0: duplex\n1: mic\n' > want.txt
tail -n +2 out.txt | diff want.txt -
cmp out.txt output.txt
echo "1 passed, 0 failed"
