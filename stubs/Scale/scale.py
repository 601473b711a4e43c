#!/usr/bin/env python3
# Stand-in scale (stubs/Scale): answers lanroVio.DibalAP1 on one end of a pseudo-terminal pair
# (stubs/devices.sh makes the pair; the ScalePort setting names the other end).
# Exchange: ENQ (0x05) -> ACK (0x06); DC1 (0x11) -> STX 'S'|'U' weight ETX, where the weight is
# kg with three decimals in six characters ("01.250"), 'S' stable, 'U' no stable weight.
# The weight is read from WEIGHT_FILE (a number in kg) at each request; a missing file or a value
# that is not a number in 0..99.999 gives 'U'.
# Usage: scale.py DEVICE WEIGHT_FILE
import os, sys, tty


def weight(path):
    try:
        w = float(open(path).read().strip().replace(',', '.'))
    except (OSError, ValueError):
        return b'U00.000'
    if not 0 <= w < 100:
        return b'U00.000'
    return b'S' + ('%06.3f' % w).encode('ascii')


def main():
    device, weight_file = sys.argv[1:3]
    fd = os.open(device, os.O_RDWR | os.O_NOCTTY)
    tty.setraw(fd)
    while True:
        for b in os.read(fd, 64):
            if b == 0x05:
                os.write(fd, b'\x06')
            elif b == 0x11:
                os.write(fd, b'\x02' + weight(weight_file) + b'\x03')


if __name__ == '__main__':
    main()
